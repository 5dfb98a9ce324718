/*
 * One band of a client promotion, linked to its PromocaoCliente, holding a percentage, a fixed
 * cashback value, a start and end value and the discount form. The IDataErrorInfo indexer routes
 * each property name to GetValidationError, which checks only what the chosen FormaDesconto needs
 * and passes the result through MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(FaixaPromocaoCliente))]
    public class FaixaPromocaoCliente : Entidade, IDataErrorInfo
    {
        [DataMember]
        public decimal Percentual { get; set; }

        [DataMember]
        public decimal ValorFixoCashback { get; set; }

        [DataMember]
        public decimal ValorInicial { get; set; }
        [DataMember]
        public decimal ValorFinal { get; set; }
        [DataMember]
        public PromocaoCliente PromocaoClienteFk { get; set; }
        [DataMember]
        public FormaDescontoEnum FormaDesconto { get; set; }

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
                // FormaDesconto itself gets no check; changing it only changes which of the other
                // properties report errors.
                case "FormaDesconto":
                    break;
                case "Percentual":
                    if (FormaDesconto == FormaDescontoEnum.Desconto)
                        mensagemErro = Validadores.ValorMaiorQueZeroValido(Percentual);
                    break;
                // Under Cashback each of these three names reports the ValorMaiorQueZeroValido
                // result for ValorFixoCashback, so one bad cashback value shows on all three
                // fields, and ValorInicial and ValorFinal are not compared to each other here.
                case "ValorInicial":
                case "ValorFinal":
                case "ValorFixoCashback":
                    if (FormaDesconto == FormaDescontoEnum.Cashback)
                        mensagemErro = Validadores.ValorMaiorQueZeroValido(ValorFixoCashback);

                    break;
                
                // Any other property name calls Debug.Fail, which acts only in debug builds; the
                // null message is still passed to MensagemErroFormatada.
                default:
                    System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(mensagemErro, propertyName);
        }

    }
}
