/*
 * Pairs two Cliente references, ClienteFk and DependenteFk, as one serializable data-contract
 * entity.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ClienteDependente))]
    [DataContract]
    public class ClienteDependente : Entidade
    {
        [DataMember]
        public Cliente ClienteFk { get; set; }

        [DataMember]
        public Cliente DependenteFk { get; set; }
    }
}
