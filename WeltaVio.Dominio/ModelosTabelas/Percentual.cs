#region - using

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;
using System.Runtime.Serialization;

#endregion - using

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Percentual))]
    [DataContract]
    public class Percentual : Entidade, IDataErrorInfo
    {
        #region - Construtor

        #endregion

        #region - Acesso a camada de dados (mantenha no final da classe.)

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        public virtual bool IsValid
        {
            get
            {
                foreach (string property in ValidatedProperties)
                    if (GetValidationError(property) != "")
                        return false;

                return true;
            }
        }

        private List<string> ValidatedProperties
        {
            get
            {
                var factory = new ClasseGenericaFactory();
                var pd = (PropertyDescriptorCollection)factory.InvocarMetodoClasseGenerica(GetType().FullName, typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors");
                return AttributesRetrieve.GetDataMemberAttributes(pd, TipoAtributoEnum.CampoValidavel);
            }
        }

        private string GetValidationError(string propertyName)
        {
            string error = "";
            var validator = new Validadores("Erro!");

            switch (propertyName)
            {
                case "PercentualTaxaNegativa":
                    error = validator.ValorValido(PercentualTaxaNegativa);
                    break;
                case "PercentualTaxaPositiva":
                    error = validator.ValorValido(PercentualTaxaPositiva);
                    break;
                case "PercentualTaxaNeutra":
                    error = validator.ValorValido(PercentualTaxaNeutra);
                    break;
                default:
#if (DEBUG)
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
#endif
                    break;
            }

            return error ?? "";
        }

        #region - DataMemberEncapsulados (DataMemberEncapsulados são os atributos da classe que serão enviados através do WCF caso a classe seja modlo do WCF)

        [DataMember]
        [ValidavelAttribute]
        [FiltroBusca(1)]
        public decimal PercentualTaxaNegativa { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public decimal PercentualTaxaPositiva { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public decimal PercentualTaxaNeutra { get; set; }

        #endregion

        #endregion
    }
}
