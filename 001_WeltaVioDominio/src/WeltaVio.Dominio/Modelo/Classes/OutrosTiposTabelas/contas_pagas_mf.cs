using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using WeltaVio.Dominio.Util.Valida;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Detalhamento das contas pagas do cliente para matriz/filial")]
    public class ViewContasClientePagasSoftwareMF : ViewContasClientePagasSoftware
    {
    }
}
