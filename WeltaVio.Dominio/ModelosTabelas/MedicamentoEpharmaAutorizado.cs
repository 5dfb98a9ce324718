/*
 * Holds one authorised item of an Epharma transaction as text only; even PrecoLoja and Quantidade
 * are strings, so any numeric use needs parsing by the caller.
 */
using System.Runtime.Serialization;



namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(MedicamentoEpharmaAutorizado))]
    [DataContract]
    public class MedicamentoEpharmaAutorizado : Entidade
    {
        [DataMember]
        public string CodigoCategoriaProduto { get; set; }

        [DataMember]
        public string CodigoTabelaPrecos { get; set; }

        [DataMember]
        public string DescricaoProduto { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string PrecoLoja { get; set; }

        [DataMember]
        public string Quantidade { get; set; }

        [DataMember]
        public string TipoPagamento { get; set; }

    }
}
