/*
 * Two members: A has value 0 and T has value 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum IATEnum
    {
        A, T
    }
}
