/*
 * Five coupon models; CupomFiscal is 0 and therefore the default value.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum ModeloCupomEnum
    {
        CupomFiscal,
        Modelo2,
        Nfce,
        EmprestimoProdutos,
        Orcamento
    }
}
