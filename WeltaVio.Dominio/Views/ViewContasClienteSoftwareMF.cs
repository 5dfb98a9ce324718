/*
 * Inherits ViewContasClienteSoftware unchanged, adding only a bare DisplayName and its own
 * ClasseTabela description.
 */
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Detalhamento das contas do cliente para matriz/filial")]
    public class ViewContasClienteSoftwareMF : ViewContasClienteSoftware
    {
    }
}
