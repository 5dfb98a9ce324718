/*
 * Property-level marker attribute that declares no members or data.
 */
using System;

namespace WeltaVio.Dominio.Util.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CustomValidationAttribute : Attribute
    {
    }
}
