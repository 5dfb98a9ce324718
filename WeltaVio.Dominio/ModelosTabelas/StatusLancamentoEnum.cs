/*
 * Thirteen statuses; each base name has a _1 twin six places later (PAGO 0, PAGO_1 6).
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusLancamentoEnum
    {
        PAGO,
        ATRASADO,
        ABERTO,
        CANCELADO,
        REMANEJADO,
        DEVOLUCAO_TROCO_ENTREGA,
        PAGO_1,
        ATRASADO_1,
        ABERTO_1,
        CANCELADO_1,
        REMANEJADO_1,
        DEVOLUCAO_TROCO_ENTREGA_1,
        DIVIDA_PERDOADA
    }
}
