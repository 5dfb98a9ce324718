/*
 * Sets limits for instalment sales, the maximum number of instalments and the minimum value per
 * instalment, and validates both for data binding through IDataErrorInfo.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ParcelamentoPrazo))]
    [DataContract]
    public class ParcelamentoPrazo : Entidade, IDataErrorInfo
    {
       
        public override string ToString()
        {
            return "Parcelamento prazo";
        }

        [DataMember]
        [DataGridHeader("Qtde máx. parcelas", 200)]
        public int QtdeMaximaParcelas { get; set; }

        [DataMember]
        [DataGridHeader("Valor mín. das parcelas", 200)]
        public decimal ValorMinimoParcelas { get; set; }

        public string this[string columnName]
        {
            // Binding asks with a property name; the checks themselves live in GetValidationError.
            get { return this.GetValidationError(columnName); }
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
                case "QtdeMaximaParcelas":
                    // Example: QtdeMaximaParcelas = 0 gives "Número de parcelas inválido", while 1
                    // or more gives no error.
                    if (QtdeMaximaParcelas <= 0)
                        error = "Número de parcelas inválido";
                    break;
                case "ValorMinimoParcelas":
                    // A minimum of exactly zero is rejected too, because the test is <= 0.
                    if (ValorMinimoParcelas <= 0)
                        error = "Valor precisa ser maior que zero";
                    break;
                default:
                    // Unlisted property names yield no error; Debug.Fail fires only when the
                    // ShowDataError setting reads "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // The raw message, null when valid, is passed with the property name to
            // MensagemErroFormatada for the result.
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
