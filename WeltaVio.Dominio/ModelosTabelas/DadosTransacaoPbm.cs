using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// Common base for the per-provider PBM records. Each subclass adds its own fields on top of
    /// these shared ones.
    /// </summary>
    [KnownType(typeof(DadosTransacaoPbm))]
    [DataContract]
    public class DadosTransacaoPbm : Entidade
    {
        /// <summary>
        /// Status do cupom (True = Finalizado, False = Não Finalizado)
        /// </summary>
        [DataMember]
        public bool Finalizado { get; set; }

        /// <summary>
        /// Link to the cupom item this transaction belongs to.
        /// </summary>
        [DataMember]
        public ItemCupomFiscal ItemCupomFiscalFk { get; set; }

        /// <summary>
        /// Status da transação PBM
        /// </summary>
        [DataMember]
        public StatusTransacaoPbm StatusTransacao { get; set; }

    }
}
