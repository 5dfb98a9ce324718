/*
 * Six situations numbered 0 to 5; only Desativado is not written in uppercase.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum SituacaoEnum
    {
        ANALISANDO,
        ATIVO,
        BLOQUEADO,
        INATIVO,
        FILIAL_ATIVA,
        Desativado
    }
}
