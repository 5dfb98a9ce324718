/*
 * Three authorizer choices, numbered 0 to 2 in declared order.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum AutorizadoraEnum
    {
        PayGo,
        Cappta,
        Sitef
    }
}
