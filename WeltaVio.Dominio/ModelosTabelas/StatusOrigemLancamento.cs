/*
 * Entry origin status; PendenciaRecebimento is 1, so the default 0 has no name.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusOrigemLancamento
    {
        PendenciaRecebimento = 1
    }
}
