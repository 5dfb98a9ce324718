/*
 * Store kind: MATRIZ 0, which is the default, or FILIAL 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoDrogariaEnum
    {
        MATRIZ,
        FILIAL
    }
}
