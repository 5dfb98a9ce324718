/*
 * Defines the bank record (code, legal name and trade name) and validates it through
 * IDataErrorInfo. A binding asks the indexer about one property name. The indexer forwards that
 * name to GetValidationError, which picks one Validadores check for it. The result and the name
 * then go to MensagemErroFormatada from Entidade. The object-level Error is always null, so errors
 * are reported only per property.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Banco))]
    [ClasseTabela("Bancos")]
    public class Banco : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Banco";
        }

        #region Propriedades
        [FiltroBusca(1)]
        [DataGridHeader("Código do banco", 120)]
        [DataMember]
        [Validavel]
        public string CodigoBanco { get; set; }

        /// <summary>
        /// RazaoSocial carries no [Validavel] and no grid header, yet GetValidationError still has
        /// a case that checks it.
        /// </summary>
        [FiltroBusca(3)]
        [DataMember]
        public string RazaoSocial { get; set; }

        [FiltroBusca(2)]
        [DataGridHeader("Nome do banco", 180)]
        [DataMember]
        [Validavel]
        public string NomeFantasia { get; set; }
        #endregion

        #region Metodos
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "CodigoBanco":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(CodigoBanco);
                    break;
                case "RazaoSocial":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    break;
                case "NomeFantasia":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeFantasia);
                    break;
                default:
                    // Unknown property names leave error null. The Debug.Fail call is conditional
                    // on DEBUG, so release builds skip it entirely.
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }
        #endregion
    }
}
