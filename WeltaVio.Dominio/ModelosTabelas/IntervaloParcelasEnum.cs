/*
 * Installment intervals: SEMANAL 0, QUINZENAL 1 and MENSAL 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum IntervaloParcelasEnum
    {
        SEMANAL,

        QUINZENAL,

        MENSAL,
    }
}
