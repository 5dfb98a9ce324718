/*
 * Five regional council codes, numbered from CRM 0 to RMS 4.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum ConselhoRegionalEnum
    {
        CRM,
        CRMV,
        CRO,
        CRF,
        RMS
    }
}
