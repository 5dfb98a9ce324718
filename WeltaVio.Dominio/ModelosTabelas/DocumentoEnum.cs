/*
 * Eleven document kinds numbered 0 to 10; CARNÊ is a valid accented identifier.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum DocumentoEnum
    {
        BOLETO,
        CARNÊ,
        CARTAOCREDITO,
        CARTAODEBITO,
        CHEQUE,
        CUPOMFISCAL,
        DARF,
        DEBITOCC,
        DEPOSITOCC,
        DINHEIRO,
        EMPRESTIMO
    }
}
