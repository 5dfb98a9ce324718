/*
 * Offer states: NaoEnviada 0, Sincronizada 1 and Desativada 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusOfertaEnum
    {
        NaoEnviada,
        Sincronizada,
        Desativada
    }
}
