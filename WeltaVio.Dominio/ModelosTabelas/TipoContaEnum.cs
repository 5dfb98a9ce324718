/*
 * Account kinds: RECEITA 0, DESPESA 1 and RAIZ 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoContaEnum
    {
        RECEITA,
        DESPESA,
        RAIZ,
    }
}
