/*
 * Records the lot, manufacturing date and expiry date of a sold product, tied to the product, the
 * ItemCupomFiscal and the store id. The IDataErrorInfo indexer forwards each property name to
 * GetValidationError, which applies field checks from Validadores plus a cross-check that expiry
 * is not earlier than manufacture, then formats the message with MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{

    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so an instance referenced
    /// twice in a graph is written once and shared references survive a round trip.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(InfoLoteVenda))]
    [ClasseTabela("Informação de lote para a venda")]
    public class InfoLoteVenda : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Informação de lote para a venda";
        }

        [DataMember]
        [Validavel]
        public string Lote { get; set; }


        [DataMember]
        [Validavel]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        public System.DateTime DataFabricacao { get; set; }

        [DataMember]
        [Validavel]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        public System.DateTime DataValidade { get; set; }
        [DataMember]
        [Validavel]
        public Produto ProdutoFk { get; set; }


        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public ItemCupomFiscal ItemCupomFiscalFk { get; set; }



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
                case "Lote":
                    mensagemErro = Validadores.ValidaCampoStringVazio(Lote);
                    break;
                // The date order check runs only after the date passes ValidaCampoData, and it is
                // repeated under DataValidade so either field reports it; manufacture on the 10th
                // and expiry on the 1st gives the same message on both, while equal dates pass
                // because the test is strictly less-than.
                case "DataFabricacao":
                    mensagemErro = Validadores.ValidaCampoData(DataFabricacao);



                    if (mensagemErro == null && DataValidade < DataFabricacao)
                    {
                        mensagemErro = "Data de fabricação deve ser menor que a data de validade.";
                    }
                    break;
                case "DataValidade":
                    mensagemErro = Validadores.ValidaCampoData(DataValidade);

                    if (mensagemErro == null && DataValidade < DataFabricacao)
                    {
                        mensagemErro = "Data de fabricação deve ser menor que a data de validade.";
                    }
                    break;
                // The name DataEntradaSaida is accepted here and validated using the value of
                // DataValidade.
                case "DataEntradaSaida":
                    mensagemErro = Validadores.ValidaCampoData(DataValidade);
                    break;
                case "ProdutoFk":
                    mensagemErro = Validadores.Objeto(ProdutoFk);
                    break;
                // Validadores.Objeto receives the int value here, the same call used for the
                // ProdutoFk reference.
                case "DrogariaId":
                    mensagemErro = Validadores.Objeto(DrogariaId);
                    break;
                // Properties with no case, such as ItemCupomFiscalFk, land here; Debug.Fail acts
                // only in debug builds.
                default:
                    System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(mensagemErro, propertyName);
        }
    }
}
