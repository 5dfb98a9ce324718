/*
 * Cash register status; Aberto takes its value from StatusCaixaEnum.ABERTO.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusCaixa
    {
        Aberto = StatusCaixaEnum.ABERTO
    }
}
