/*
 * Record direction: ENTRADA 0 or SAIDA 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoRegistroEnum
    {
        ENTRADA,
        SAIDA
    }
}
