/*
 * Five delivery states, numbered from AEntregar 0 to Cancelado 4.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusEntregaEnum
    {
        AEntregar,

        SaiuParaEntrega,

        Atrasado,

        Entregue,

        Cancelado
    }
}
