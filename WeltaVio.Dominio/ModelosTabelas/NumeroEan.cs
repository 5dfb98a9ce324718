/*
 * Entity holding a single EAN number as a string, serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(NumeroEan))]
    public class NumeroEan : Entidade
    {
        [DataMember]
        public string Numero { get; set; }
    }
}
