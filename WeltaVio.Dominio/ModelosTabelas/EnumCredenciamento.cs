/*
 * Credentialing scope: Industrializado 0, Corporativo 1 or Ambos 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum EnumCredenciamento
    {
        Industrializado,
        Corporativo,
        Ambos
    }
}
