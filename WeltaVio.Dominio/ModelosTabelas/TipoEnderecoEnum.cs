/*
 * Address kind: RESIDENCIAL 0, which is the default, or COMERCIAL 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoEnderecoEnum
    {
        RESIDENCIAL,
        COMERCIAL
    }
}
