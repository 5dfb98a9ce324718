/*
 * A shelf entity with a searchable name, a color and the Secao it belongs to, shown in grids and
 * validated through IDataErrorInfo. Only Nome is checked; Cor and CorValue are accepted with no
 * error, and any other name reaches a Debug.Fail that runs only when the ShowDataError value read
 * by XmlHandlerClass is "true".
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Prateleira))]
    [ClasseTabela("Tipos de produtos")]
    public class Prateleira : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Prateleira";
        }

        #region Propriedades
        [DataGridHeader("Nome", 250)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string Nome { get; set; }

        /// <summary>
        /// CorValue has no DataMember, so it is not serialized; only the Cor string travels with
        /// the contract.
        /// </summary>
        public CorEnum CorValue { get; set; }

        [DataMember]
        public Secao SecaoFk { get; set; }
        [DataMember]
        public string Cor { get; set; }
        #endregion
        #region Propriedades de Modelo

        public string Error { get { return null; } }
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public override string GetValidationError(string propertyName)
        {

            string mensagemErro = null;

            switch (propertyName)
            {
                case "Nome":
                    mensagemErro = Validadores.ValidaCampoStringTamanhoMinimo(Nome);
                    break;
                // Both color properties fall through to no error, so any color value is accepted.
                case "Cor":
                case "CorValue":
                    break;
                default:
                    // The setting is read on every unexpected name, and the comparison is exact,
                    // so "True" or a missing value skips Debug.Fail.
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                    {
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    }
                    break;
            }
            return MensagemErroFormatada(mensagemErro, propertyName);
        }
        #endregion
    }
}
