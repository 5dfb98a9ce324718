/*
 * Holds NumeroNota, NumeroLote and NumeroNfe as strings, so leading zeros are kept and numeric use
 * needs parsing.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NumeroNotaFiscal))]
    [DataContract]
    public class NumeroNotaFiscal : Entidade
    {
        [DataMember]
        public string NumeroNota { get; set; }

        [DataMember]
        public string NumeroLote { get; set; }

        [DataMember]
        public string NumeroNfe { get; set; }
    }
}
