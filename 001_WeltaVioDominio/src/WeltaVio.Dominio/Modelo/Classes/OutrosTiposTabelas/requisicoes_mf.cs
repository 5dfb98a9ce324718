using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using WeltaVio.Dominio.Util.Valida;

namespace WeltaVio.Dominio.Views
{

    [DisplayName]
    [ClasseTabela("Detalhamento dívidas convênio")]
    public class ViewDividasEmpresaConveniadaSoftwareMF : ViewDividasEmpresaConveniadaSoftware
    {

    }
}
