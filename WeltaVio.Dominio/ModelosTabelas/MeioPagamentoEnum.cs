/*
 * Eight payment means numbered 0 to 7, with PIX last at 7.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum MeioPagamentoEnum
    {
        BOLETO,
        CARTAOCREDITO,
        CARTAODEBITO,
        CHEQUE,
        DINHEIRO,
        POS,
        POS_CREDITO,
        PIX
    }
}
