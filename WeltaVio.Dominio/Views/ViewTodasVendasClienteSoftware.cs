/*
 * Adds no members and reuses every property of ViewVendasVistaClienteSoftware under its own
 * ClasseTabela label.
 */
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [ClasseTabela("Detalhamento das vendas do cliente")]
    [DisplayName]
    public class ViewTodasVendasClienteSoftware : ViewVendasVistaClienteSoftware
    {
        
    }
}
