/*
 * Five single-letter codes, numbered from 0 (I) to 4 (S).
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum SituacaoTributariaEnum
    {
        I,
        N,
        F,
        T
        ,
        S
    }
}
