/*
 * Marker attribute usable on any target; ToString returns its own class name.
 */
using System;

namespace WeltaVio.Dominio.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class RequiredForAlias : Attribute
    {


        public override string ToString()
        {
            return "RequiredForAlias";
        }

    }
}
