/*
 * A product section with a searchable name and a color, validated through IDataErrorInfo, where
 * only Nome is checked and an unexpected property name triggers Debug.Fail only when the
 * ShowDataError setting is "true". CoresPrateleira in the same file supplies a fixed list of 21
 * hex color strings.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Secao))]
    [ClasseTabela("Seção")]
    public class Secao : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Seção de produtos";
        }

        #region Propriedades


        [DataGridHeader("Nome", 250)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string Nome { get; set; }
        /// <summary>
        /// Here CorValue is the serialized member and Cor is not, the reverse of Prateleira, so
        /// only CorValue is carried by the contract.
        /// </summary>
        [DataMember]
        public CorEnum CorValue { get; set; }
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
                    // The comparison is exact, so "True" or a missing value skips Debug.Fail.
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

    public class CoresPrateleira
    {
        /// <summary>
        /// Static and writable, so an entry changed or an array replaced by one caller is seen by
        /// all; each entry uses the #RRGGBB form.
        /// </summary>
        public static string[] Cores =
        {
            "#00FFFF", "#0000FF", "#007FFF", "#ADD8E6", "#120A8F", "#008000", "#90EE90", "#006400", "#228B22",
            "#FF0000", "#FF4500", "#8B0000", "#FFFF00", "#FFD700", "#B8860B", "#000000", "#A52A2A", "#FF1493",
            "#9B30FF", "#FFB6C1", "#FFFFFF"
        };
    }
}
