using System;

namespace WeltaVio.Dominio.Util.Attributes
{
    /// <summary>
    /// Nome de exibição da tabela, lido por GetClasses para montar as permissões.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClasseTabelaAttribute : Attribute
    {
        /// <summary>
        /// Set only through the constructor.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Display name given when the attribute is applied; valid only on classes.
        /// </summary>
        public ClasseTabelaAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
