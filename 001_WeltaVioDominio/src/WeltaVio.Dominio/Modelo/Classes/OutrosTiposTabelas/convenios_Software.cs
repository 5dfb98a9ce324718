using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using WeltaVio.Dominio.Util.Valida;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Empresas conveniadas")]
    public class ViewDividasConveniosSoftwareMF : ViewDividasConveniosSoftware
    {
    }
}
