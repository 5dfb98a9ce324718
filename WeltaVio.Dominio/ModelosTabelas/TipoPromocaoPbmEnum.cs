/*
 * Seven promotion kinds, numbered from PercentualFixo 0 to Consultar 6.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoPromocaoPbmEnum
    {
        PercentualFixo,
        ValorFixo,
        Progressivo,
        PorRegiao,
        PorQuantidade,
        PercentualIntervalo,
        Consultar
    }
}
