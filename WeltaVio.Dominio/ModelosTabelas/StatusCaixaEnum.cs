/*
 * Cash register state: ABERTO is 0 and the default; FECHADO is 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusCaixaEnum
    {
        ABERTO,
        FECHADO
    }
}
