/*
 * Marker attribute usable on any target; ToString returns the single letter T.
 */
using System;

namespace WeltaVio.Dominio.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class ModeloSerializavelAttribute : Attribute
    {
        public override string ToString()
        {
            return "T";

        }

    }
}
