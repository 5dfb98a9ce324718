/*
 * Two members: P has value 0 and T has value 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum IPPTEnum
    {
        P,
        T
    }
}
