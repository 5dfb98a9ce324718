using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(DadosTransacaoPharmalink))]
    [DataContract]
    public class DadosTransacaoPharmalink : DadosTransacaoPbm
    {
        #region Properties

        [DataMember]
        public string Identifica { get; set; }

        /// <summary>
        /// Código gerado pelo campo "Cód.Projeto". XMLFarmPop tag cod_projeto deve ser igual a identificação do projeto
        /// </summary>
        [DataMember]
        public string CodigoProjeto { get; set; }

        [DataMember]
        public string NumeroCartao { get; set; }

        /// <summary>
        /// Stored as a number, so leading zeros of the CPF are lost. Pad the value when formatting
        /// it back.
        /// </summary>
        [DataMember]
        public long NumeroCpf { get; set; }

        /// <summary>
        /// Declared int here, while the Funcional type keeps its NsuHost as a string.
        /// </summary>
        [DataMember]
        public int NsuHost { get; set; }

        [DataMember]
        public EnumModalidade Modalidade { get; set; }

        #endregion
    }
}
