/*
 * Four manifestation states, numbered from Autorizado 0 to Pronto 3.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusManifestacaoEnum
    {
        Autorizado,
        AguardandoConfirmacao,
        ConfirmacaoCiencia,
        Pronto
    }
}
