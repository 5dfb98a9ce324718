/*
 * Links an active ingredient to another interaction entry, both serialized as data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Interacao)), DataContract]
    public class Interacao : Entidade
    {
        [DataMember]
        public PrincipioAtivo PrincipioAtivoFk { get; set; }
        [DataMember]
        public Interacao InteracaoFk { get; set; }
    }
}
