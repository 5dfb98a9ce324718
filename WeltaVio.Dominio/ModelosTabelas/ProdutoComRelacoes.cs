/*
 * Entity naming a related product by ProdutoId together with the TipoRelacaoProdutosEnum kind of
 * relation.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(ProdutoComRelacoes))]
    public class ProdutoComRelacoes : Entidade
    {
        [DataMember]
        public int ProdutoId { get; set; }
        [DataMember]
        public TipoRelacaoProdutosEnum TipoRelacao { get; set; }
    }
}
