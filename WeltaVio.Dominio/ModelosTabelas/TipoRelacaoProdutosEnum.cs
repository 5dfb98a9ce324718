/*
 * Product list kinds: EstoqueMinimo 0 and RelacaoParaVenda 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoRelacaoProdutosEnum
    {
        EstoqueMinimo,
        RelacaoParaVenda
    }
}
