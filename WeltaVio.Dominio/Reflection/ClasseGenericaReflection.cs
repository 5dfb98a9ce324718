using System.ComponentModel;

namespace WeltaVio.Dominio.Reflection
{
    public class ClasseGenericaReflection<T>
    {
        /// <summary>
        /// Método utilizado do outro lado dessa classe genérica para obter as validações dos campos.
        /// </summary>
        /// <returns>PropertyDescriptorCollection</returns>
        public PropertyDescriptorCollection GetPropertyDescriptors()
        {
            // Descriptors are read from the type, not from an instance, so no instance-specific
            // descriptors take part.
            var descriptorList = TypeDescriptor.GetProperties(typeof (T));
            return descriptorList;
        }
    }
}
