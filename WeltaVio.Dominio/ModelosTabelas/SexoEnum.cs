/*
 * Three single-letter members, M, F and O, numbered 0 to 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum SexoEnum
    {
        M,
        F,
        O
    }
}
