/*
 * Joins a CupomFiscal to a ValeCompra and records the decimal ValorUtilizado for that pair, with
 * all three serialized and none validated.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(CupomVale))]
    [DataContract]
    public class CupomVale : Entidade
    {
        [DataMember]
        public CupomFiscal CupomFiscalFk { get; set; }

        [DataMember]
        public ValeCompra ValeCompraFk { get; set; }

        [DataMember]
        public decimal ValorUtilizado { get; set; }
    }
}
