/*
 * Age units: Anos 0 and Meses 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum UnidadeIdadeEnum
    {
        Anos,
        Meses,
    }
}
