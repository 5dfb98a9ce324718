/*
 * Defines an interest rate for a number of instalments and validates both for data binding through
 * IDataErrorInfo, whose indexer hands each property name to GetValidationError.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ParcelamentoJuros))]
    [DataContract]
    public class ParcelamentoJuros : Entidade, IDataErrorInfo
    {
        [DataMember]
        public int Parcelas { get; set; }

        [DataMember]
        public decimal Juros { get; set; }

        public string this[string columnName]
        {
            get { return this.GetValidationError(columnName); }
        }

        public string Error
        {
            // Null here reports no object-level error, so only the per-property checks apply.
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;
            switch (propertyName)
            {
                case "Parcelas":
                    // Both checks use <= 0, so zero instalments and zero interest are errors as
                    // well as negatives.
                    if (Parcelas <= 0)
                        error = "Número de parcelas inválido";
                    break;
                case "Juros":
                    if (Juros <= 0)
                        error = "Juros inválidos";
                    break;
                default:
                    // Any other property name produces no error; Debug.Fail runs only when the
                    // ShowDataError setting reads "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // The raw message, null when valid, goes with the property name to
            // MensagemErroFormatada for the returned result.
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
