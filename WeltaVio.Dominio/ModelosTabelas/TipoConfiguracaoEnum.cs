/*
 * Int-backed configuration kinds: Nfe 0 and Impressora 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoConfiguracaoEnum : int
    {
        Nfe,
        Impressora,
      


    }
}
