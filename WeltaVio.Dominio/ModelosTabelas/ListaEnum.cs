/*
 * Four list kinds, numbered from NEGATIVA 0 to LIBERADA 3.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum ListaEnum
    {
        NEGATIVA,
        POSITIVA,
        NEUTRA,
        LIBERADA
    }
}
