/*
 * Payment forms; the numeric values match MeioPagamento, which also defines 3 and 7.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum FormaPagamentoEnum
    {
        CARTAO_CREDITO = 1,
        CARTAO_DEBITO = 2,
        DINHEIRO = 4,
        POS_DEBITO = 5,
        POS_CREDITO = 6
    }
}
