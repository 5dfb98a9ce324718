/*
 * Class-level marker attribute that declares no members or data.
 */
using System;

namespace WeltaVio.Dominio.Util.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PesquisaCustomItemsAtrribute : Attribute
    {
    }
}
