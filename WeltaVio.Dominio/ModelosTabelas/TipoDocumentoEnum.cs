/*
 * Two document kinds: BOLETO 0 and CHEQUE 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoDocumentoEnum
    {
        BOLETO,
        CHEQUE,
    }
}
