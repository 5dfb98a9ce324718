/*
 * Filter kinds; InnerSearch is the only member declared.
 */
namespace WeltaVio.Dominio.Atributos
{
    public enum TiposFiltro
    {
        InnerSearch
    }
}
