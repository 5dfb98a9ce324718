/*
 * Inherits ViewDividasConveniosSoftware unchanged, adding only a bare DisplayName and a
 * ClasseTabela description.
 */
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Empresas conveniadas")]
    public class ViewDividasConveniosSoftwareMF : ViewDividasConveniosSoftware
    {
    }
}
