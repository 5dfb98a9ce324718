/*
 * Seven reservation outcomes numbered 0 to 6, with AGUARDANDO_RETORNO as the default.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum StatusProdutoReservadoEnum
    {
        AGUARDANDO_RETORNO,
        RESERVADO,
        ESTOQUE_INSUFICIENTE,
        EXPIRADO,
        CANCELADO_PELO_USUARIO,
        CONCLUIDO,
        FUNCIONARIO_NAO_CADASTRADO_NO_DESTINO
    }
}
