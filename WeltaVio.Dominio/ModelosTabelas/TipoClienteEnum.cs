/*
 * Client kinds: AVISTA 0, CONVENIADO 1 and PRAZO 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoClienteEnum
    {
        AVISTA,
        CONVENIADO,
        PRAZO
    }
}
