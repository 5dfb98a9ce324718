/*
 * Holds NumeroCupom, NumeroNfce, NumeroLote and the SAT numbers as strings, so leading zeros are
 * kept and arithmetic on them needs parsing first.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NumeroCupomFiscal))]
    [DataContract]
    public class NumeroCupomFiscal : Entidade
    {
        [DataMember]
        public string NumeroCupom { get; set; }

        [DataMember]
        public string NumeroNfce { get; set; }

        [DataMember]
        public string NumeroLote { get; set; }

        [DataMember]
        public string NumeroSessaoSat { get; set; }

        [DataMember]
        public string NumeroUltimoSat { get; set; }
    }
}
