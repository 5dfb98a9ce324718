/*
 * CRO is 0 and CRM is 1, the reverse of ConselhoRegionalEnum's order.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum ConselhoEnum
    {
        CRO,
        CRM
    }
}
