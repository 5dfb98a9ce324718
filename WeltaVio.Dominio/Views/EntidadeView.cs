/*
 * Empty serializable base type that some of the view classes derive from; it adds no members.
 */
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.Views
{
    [System.Serializable]
    public class EntidadeView
    {
    }
}
