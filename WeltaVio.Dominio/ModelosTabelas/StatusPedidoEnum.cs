/*
 * Six order states numbered 0 to 5; Entregue comes after Cancelado.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusPedidoEnum
    {
        AguardandoConfirmacao,
        Confirmado,
        Faturado,
        Enviado,
        Cancelado,
        Entregue
    }
}
