/*
 * Holds the Juros and Multa rates together with TaxaPosCredito, TaxaPosDebito and two flags for
 * customer sales and receiving installment credit as cash. The IDataErrorInfo indexer calls
 * GetValidationError, which checks Juros and formats the outcome with MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using System.Diagnostics;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof (JuroMulta))]
    [DataContract]
    public class JuroMulta : Entidade, IDataErrorInfo
    {
        #region DataMembers
        [Validavel]
        [DataMember]
        public decimal Juros { get; set; }

        [Validavel]
        [DataMember]
        public decimal Multa { get; set; }

        [DataMember]
        public bool IsVendaCliente { get; set; }

        [DataMember]
        public decimal TaxaPosCredito { get; set; }

        [DataMember]
        public decimal TaxaPosDebito { get; set; }

        [DataMember]
        public bool IsRecebeCreditoParceladoVista { get; set; }
        #endregion

        #region Construtor
        public JuroMulta()
        {
        }
        #endregion

        #region Implementation of IDataErrorInfo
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
            string result = null;
            switch (propertyName)
            {
                case "Juros":
                    result = Validadores.ValorMaiorQueZeroValido(Juros);
                    break;
                // Multa has its own case so it skips the unexpected-property branch, but no check
                // runs on it, so its result stays null.
                case "Multa":
                    break;
                default:
                    // Any other name, including the unvalidated rate and flag properties, stops in
                    // the debugger only when the ShowDataError setting is exactly "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(result, propertyName);
        }
        #endregion
    }
}
