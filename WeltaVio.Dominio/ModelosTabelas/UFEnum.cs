/*
 * The 27 Brazilian federative unit abbreviations in alphabetical order, numbered from 0 (AC) to 26
 * (TO) by position.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum UFEnum
    {
        AC,
        AL,
        AM,
        AP,
        BA,
        CE,
        DF,
        ES,
        GO,
        MA,
        MG,
        MS,
        MT,
        PA,
        PB,
        PE,
        PI,
        PR,
        RJ,
        RN,
        RO,
        RR,
        RS,
        SC,
        SE,
        SP,
        TO
    }

}
