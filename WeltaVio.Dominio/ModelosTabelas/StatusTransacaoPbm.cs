/*
 * Six transaction states, numbered from Autorizado 0 to Estornado 5.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusTransacaoPbm
    {
        Autorizado,
        Confirmado,
        ErroConfirmacao,
        Cancelado,
        ErroCancelamento,
        Estornado
    }
}
