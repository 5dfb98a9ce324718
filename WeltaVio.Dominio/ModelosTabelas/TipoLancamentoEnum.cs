/*
 * Five entry kinds numbered 0 to 4, with NORMAL as the default.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoLancamentoEnum
    {
        NORMAL,
        AJUSTE_PAGAMENTO_VENDA_PRAZO,
        DESCONTO_PAGAMENTO_VENDA_PRAZO,
        VENDA_PRAZO_PARCELADA,
        VENDA_CONVENIO_PARCELADA
    }
}
