/*
 * Inherits ViewDividasEmpresaConveniadaSoftware unchanged, adding only a bare DisplayName and a
 * ClasseTabela description.
 */
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{

    [DisplayName]
    [ClasseTabela("Detalhamento dívidas convênio")]
    public class ViewDividasEmpresaConveniadaSoftwareMF : ViewDividasEmpresaConveniadaSoftware
    {

    }
}
