/*
 * View entity deriving from EntidadeView, marked with an empty DisplayName.
 */
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    public class ViewDividasEmpresaConveniadaSoftware : EntidadeView
    {
    }
}
