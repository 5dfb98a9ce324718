/*
 * A serializable entity tying together one Pbm, one Cliente and one Produto reference, with no
 * validation or logic of its own.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ClienteProdutoPbm))]
    [DataContract]
    public class ClienteProdutoPbm : Entidade
    {
        [DataMember]
        public Pbm PbmFk { get; set; }
        [DataMember]
        public Cliente ClienteFk { get; set; }
        [DataMember]
        public Produto ProdutoFk { get; set; }
    }
}
