using System;

namespace WeltaVio.Dominio.Util.Attributes
{
    /// <summary>
    /// Marca a propriedade que entra em ValidatedProperties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ValidavelAttribute : Attribute
    {
    }
}
