/*
 * Submission kinds: ReducaoZ 0 and Estoque 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoEnvioFiscoEnum
    {
        ReducaoZ,
        Estoque
    }
}
