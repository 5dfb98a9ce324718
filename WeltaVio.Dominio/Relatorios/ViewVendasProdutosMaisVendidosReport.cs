/*
 * Declares no members, so it has exactly the columns of ViewVendasReport under its own type.
 */
namespace WeltaVio.Dominio.Relatorios
{
    public class ViewVendasProdutosMaisVendidosReport : ViewVendasReport
    {
    }
}
