/*
 * Six log kinds numbered 0 to 5, with EntradaDeEstoque first.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoLogEnum
    {
        EntradaDeEstoque,
        SaidaDeEstoque,
        AlteracaoDeQuantidadePorCaixa,
        AlteracaoNumeroNfce,
        Suprimento,
        Sangria
    }
}
