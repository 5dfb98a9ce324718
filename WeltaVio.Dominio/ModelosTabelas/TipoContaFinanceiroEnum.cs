/*
 * Int-backed kinds: Suprimento 0, Sangria 1 and FechamentoCaixa 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoContaFinanceiroEnum : int
    {
        Suprimento,
        Sangria,
        FechamentoCaixa
    }
}
