/*
 * Data-contract entity pairing one Cliente with one Empresa, held in ClienteFk and ConveniadaFk.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ClienteConveniada))]
    [DataContract]
    public class ClienteConveniada : Entidade
    {
        [DataMember]
        public Cliente ClienteFk { get; set; }
        [DataMember]
        public Empresa ConveniadaFk { get; set; }
    }
}
