/*
 * Three notification kinds, numbered 0 to 2 in declared order.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoNotificacaoEnum
    {
        PRODUTO_RESERVADO,
        PEDIDO_DE_COMPRA,
        TRANSFERENCIA_DE_NFE
    }
}
