/*
 * Cidade is a serialized city record holding Nome, Uf and IBGE code, each as a plain string.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [KnownType(typeof(Cidade))]
    [DataContract]
    public class Cidade : Entidade
    {
        [DataMember]
        public string Nome { get; set; }
        [DataMember]
        public string Uf { get; set; }
        [DataMember]
        public string CodigoIbge { get; set; }
    }
}
