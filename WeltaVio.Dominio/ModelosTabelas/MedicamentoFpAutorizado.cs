/*
 * Holds one authorised item for a DadosTransacaoFarmaciaPopular: EAN, presentation unit, three
 * quantity figures and three money values, every number stored as double.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(MedicamentoFpAutorizado))]
    [DataContract]
    public class MedicamentoFpAutorizado : Entidade
    {
        [DataMember]
        public double ValorSubsidiadoMs { get; set; }

        [DataMember]
        public double QuantidadeAutorizada { get; set; }

        [DataMember]
        public double QuantidadePrescrita { get; set; }

        [DataMember]
        public double ValorSubsidiadoPaciente { get; set; }

        /// <summary>
        /// Money is double here, so sums can pick up binary rounding, for example 0.1 + 0.2 giving
        /// 0.30000000000000004.
        /// </summary>
        [DataMember]
        public double ValorPrecoVenda { get; set; }

        [DataMember]
        public double QuantidadeSolicitada { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string UnidadeApresentacao { get; set; }

    }
}
