using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(DadosTransacaoFuncional))]
    [DataContract]
    public class DadosTransacaoFuncional : DadosTransacaoPbm
    {
        /// <summary>
        /// NSU da transação gerado pelo HOST do PBM (AQ00 - Número sequencial de 9 dígitos)
        /// </summary>
        [DataMember]
        public string NsuHost { get; set; }

        /// <summary>
        /// NSU da transação gerado pelo AUTORIZADOR (Informação contida no cupom fiscal)
        /// </summary>
        [DataMember]
        public string NsuAutorizador { get; set; }

        /// <summary>
        /// Código de processamento enviado pelo PBM caso a resposta seja "04"
        /// </summary>
        [DataMember]
        public string CodigoProcessamento { get; set; }

        /// <summary>
        /// Informação retornada pelo PBM(Escrever no TCD)
        /// </summary>
        [DataMember]
        public string ValorOperacao { get; set; }

        /// <summary>
        /// Not marked [DataMember], so this and the next two properties are left out of
        /// data-contract serialization and come back empty after a round trip.
        /// </summary>
        public string ProdutosGrid { get; set; }

        /// <summary>
        /// Reads DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime DataHoraCupomGrid { get; set; }

        public string NumeroCupomGrid { get; set; }
    }
}
