/*
 * Entry origin: PAGAR 0 or RECEBER 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoOrigemLancamentoEnum
    {
        PAGAR,
        RECEBER
    }
}
