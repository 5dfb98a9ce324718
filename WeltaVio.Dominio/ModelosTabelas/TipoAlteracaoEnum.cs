/*
 * Nine change kinds numbered 0 to 8, from Entrada to ObjetoJson.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoAlteracaoEnum
    {
        Entrada,
        Saida,
        ProdutoRemovido,
        PrecoUltimaCompra,
        AlteracaoPreco,
        AlteracaoDescricao,
        AlteracaoPromocao,
        AlteracaoPrateleira,
        ObjetoJson
    }
}
