/*
 * Keeps two NSU values, the current one and a maximum, both stored as strings.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NumeroNsuManifestacao))]
    [DataContract]
    public class NumeroNsuManifestacao : Entidade
    {
        [DataMember]
        public string NumeroNsu { get; set; }

        [DataMember]
        public string MaxNsu { get; set; }
    }
}
