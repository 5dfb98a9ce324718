/*
 * Five discount forms, numbered 0 to 4 in declared order.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum FormaDescontoEnum
    {

        Cashback,

        Desconto,

        PromocaoProduto,

        Fidelidade,

        ProdutoCategoriaTipo
    }
}
