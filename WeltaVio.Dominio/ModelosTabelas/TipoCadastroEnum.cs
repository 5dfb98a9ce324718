/*
 * Registration kinds: CLIENTE 0, CONJUGE 1 and DEPENDENTE 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoCadastroEnum
    {
        CLIENTE,
        CONJUGE,
        DEPENDENTE
    }
}
