/*
 * Nineteen sale kinds numbered 0 to 18 by position, with AVISTA_NFCeOffline last. C# allows
 * accented identifiers such as Balcão and Super_Vendedor_Comissão.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{

    public enum TipoVendaEnum
    {
        AVISTA,
        CONVENIADO,
        PRAZO,
        PROMOCAO_CARNAVAL,
        PROMOCAO_PASCOA,
        PROMOCAO_ANIVERSARIO,
        PROMOCAO_DIAMAES,
        PROMOCAO_DIAPAIS,
        PROMOCAO_NATAL,
        Balcão,
        Entrega,
        Symplus,
        Super_Vendedor_Comissão,
        SelfCheckout,
        SelfCheckoutMobile,
        Delivery,
        E_Commerce,
        Televendas,
        AVISTA_NFCeOffline
    }
}
