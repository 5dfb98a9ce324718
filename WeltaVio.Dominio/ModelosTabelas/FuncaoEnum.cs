/*
 * Six staff roles; ADMINISTRADOR is 0, the default value.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum FuncaoEnum
    {
        ADMINISTRADOR,
        BALCONISTA,
        CAIXA,
        ENTREGADOR,
        FARMACÊUTICO,
        PERFUMISTA
    }
}
