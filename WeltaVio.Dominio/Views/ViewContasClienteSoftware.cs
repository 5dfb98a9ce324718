/*
 * View entity adding a decimal Valor, displayed under the name 'valor'.
 */
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    public class ViewContasClienteSoftware : EntidadeView
    {
        [DisplayName("valor")]
        public decimal Valor { get; set; }
    }
}
