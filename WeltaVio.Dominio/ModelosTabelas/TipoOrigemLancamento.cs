/*
 * Entry origin direction, implicitly numbered: Entrada is 0, Saida is 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoOrigemLancamento
    {
        Entrada,
        Saida
    }
}
