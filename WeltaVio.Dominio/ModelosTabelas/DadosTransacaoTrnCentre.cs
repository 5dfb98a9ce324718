using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// CPF and card are strings here, so any formatting the caller sends is kept exactly as given.
    /// </summary>
    [KnownType(typeof(DadosTransacaoTrnCentre))]
    [DataContract]
    public class DadosTransacaoTrnCentre : DadosTransacaoPbm
    {
        /// <summary>
        /// CPF 
        /// </summary>
        [DataMember]
        public string CpfVenda { get; set; }

        /// <summary>
        /// Cartão
        /// </summary>
        [DataMember]
        public string CartaoVenda { get; set; }

        /// <summary>
        /// Nome da operadora (Ex:Unimed)
        /// </summary>
        [DataMember]
        public string NomeOperadora { get; set; }
    }
}
