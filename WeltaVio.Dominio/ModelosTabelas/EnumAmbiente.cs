/*
 * Two environments; Homologação is 0 and therefore the default value.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum EnumAmbiente
    {
        Homologação,
        Produção
    }
}
