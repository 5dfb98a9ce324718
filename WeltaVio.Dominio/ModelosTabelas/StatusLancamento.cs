/*
 * Entry statuses, implicitly numbered: Normal is 0, QuitacaoParcial is 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusLancamento
    {
        Normal,
        QuitacaoParcial
    }
}
