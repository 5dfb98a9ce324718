/*
 * Data contract for a company contact: name, username and an active flag, plus Entidade's identity
 * and timestamps.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [DataContract]
    [KnownType(typeof(ContatoEmpresa))]
    public class ContatoEmpresa : Entidade
    {
        [DataMember]
        public string Nome { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public bool IsAtivo { get; set; }


    }
}
