/*
 * Reflection helper that filters a property descriptor collection by [DataMember] and [Validavel]
 * and returns the matching property names in collection order. Entidade.ValidatedProperties calls
 * it with the Validavel filter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Util.Reflection
{
    public static class AttributesRetrieve
    {
        /// <summary>
        /// Retorna os nomes das propriedades que têm os atributos pedidos:
        /// Validavel (e seus sinônimos) = [Validavel]; MemberName = [DataMember]; DataMemberEValidavel = os dois.
        /// </summary>
        public static List<string> GetDataMemberAttributes(PropertyDescriptorCollection propriedades, TipoAtributoEnum tipoAtributo = TipoAtributoEnum.DataMemberEValidavel)
        {
            var nomes = new List<string>();
            // An empty collection yields an empty list, not null.
            foreach (PropertyDescriptor propriedade in propriedades)
            {
                var isDataMember = propriedade.Attributes.OfType<DataMemberAttribute>().Any();
                var isValidavel = propriedade.Attributes.OfType<ValidavelAttribute>().Any();

                // Only MemberName and DataMemberEValidavel have their own cases. Validavel,
                // ValidavelAttribute and CampoValidavel all fall to default, which tests
                // [Validavel] alone. For example, a property with only [Validavel] is listed for
                // Validavel but not for the default DataMemberEValidavel.
                switch (tipoAtributo)
                {
                    case TipoAtributoEnum.MemberName:
                        if (isDataMember) nomes.Add(propriedade.Name);
                        break;
                    case TipoAtributoEnum.DataMemberEValidavel:
                        if (isDataMember && isValidavel) nomes.Add(propriedade.Name);
                        break;
                    default:
                        if (isValidavel) nomes.Add(propriedade.Name);
                        break;
                }
            }
            return nomes;
        }
    }
}
