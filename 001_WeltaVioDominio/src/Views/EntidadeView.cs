using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.Views
{
    public class EntidadeView
    {
    }
}
