/*
 * Records an NFC-e number tied to a receipt id, with a used flag and a description.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(FuroNumeroCupomFiscal))]
    [DataContract]
    public class FuroNumeroCupomFiscal : Entidade
    {
        [DataMember]
        public string NumeroNfce { get; set; }

        [DataMember]
        public int CupomFiscalId { get; set; }

        [DataMember]
        public bool Utilizado { get; set; }

        [DataMember]
        public string Descricao { get; set; }
    }
}
