/*
 * Single currency member Real, with value 0, so it is also the default.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum MoedaEnum
    {
        Real
    }
}
