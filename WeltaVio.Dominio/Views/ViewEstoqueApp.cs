/*
 * Pairs a product id with its stock count; both properties carry a DisplayName column name and
 * DataMember for serialization.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.Views
{
    public class ViewEstoqueApp : EntidadeView
    {
        [DisplayName("id_produto")]
        [DataMember] public int IdProduto { get; set; }

        [DisplayName("estoque_produto")]
        [DataMember] public int EstoqueProduto { get; set; }

    }
}
