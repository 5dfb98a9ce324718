/*
 * Data origins: EntradaManual 0, Nfe 1 and Inventario 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum OrigemDadosEnum
    {
        EntradaManual,
        Nfe,
        Inventario
    }
}
