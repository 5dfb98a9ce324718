/*
 * Inherits every member of ViewClientesComDividaSoftware unchanged, adding only a bare DisplayName
 * and its own ClasseTabela description.
 */
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Relação de contas abertas dos clientes para matriz/filial")]
    public class ViewClientesComDividaSoftwareMF : ViewClientesComDividaSoftware
    {
    }
}
