/*
 * Serializable data contract that adds to DadosTransacaoPbm the result of a card transaction: the
 * return code and message, the card and user strings, the balance and amount, the Autorizacao and
 * Nsu numbers, and the receipt text.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(DadosTransacaoConvCard))]
    public class DadosTransacaoConvCard : DadosTransacaoPbm
    {
        [DataMember]
        public string CodigoRetorno { get; set; }
        [DataMember]
        public string MensagemRetorno { get; set; }
        [DataMember]
        public string Cartao { get; set; }
        [DataMember]
        public string Usuario { get; set; }
        [DataMember]
        public decimal Saldo { get; set; }
        [DataMember]
        public decimal Valor { get; set; }
        /// <summary>
        /// Autorizacao and Nsu are held as int, so leading zeros in the source values are not kept.
        /// </summary>
        [DataMember]
        public int Autorizacao { get; set; }
        [DataMember]
        public int Nsu { get; set; }
        [DataMember]
        public string Comprovante { get; set; }
    }
}
