/*
 * Therapeutic classes with explicit values 0, 1 and 2, which fix each number.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum ClasseTerapeuticaEnum
    {
        NAO_SE_APLICA=0,
        ANTIMICROBIANO=1,
        SUJEITO_A_CONTROLE_ESPECIAL=2,
    }
}
