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
    [KnownType(typeof(PerfilTabela))]
    [DataContract]
    public class PerfilTabela : Entidade, IDataErrorInfo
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
                return AttributesRetrieve.GetDataMemberAttributes(pd,TipoAtributoEnum.CampoValidavel);
            }
        }

        private string GetValidationError(string propertyName)
        {
            string error = "";
            var validator = new Validadores("Erro!");

            switch (propertyName)
            {
                case "NomeTabela":
                    error = validator.ValidaCampoStringTamanhoMinimo(NomeTabela);
                    break;
                case "DisplayName":
                    error = validator.ValidaCampoStringTamanhoMinimo(DisplayName);
                    break;
               
                case "Incluir":
                    error = validator.BooleanValido(Alterar);
                    break;
                case "Excluir":
                    error = validator.BooleanValido(Excluir);
                    break;
                case "Alterar":
                    error = validator.BooleanValido(Alterar);
                    break;
                case "Imprimir":
                    error = validator.BooleanValido(Imprimir);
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
        public string NomeTabela { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public string DisplayName { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public string Namespace { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public bool Excluir { get; set; }

        [DataMember]
        public string DescricaoExcluir { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public bool Alterar { get; set; }

        [DataMember]
        public string DescricaoAlterar { get; set; }

        [DataMember]
        [ValidavelAttribute]
        public bool Imprimir { get; set; }

        [DataMember]
        public string DescricaoImprimir { get; set; }

        [DataMember]
        public string Grupo { get; set; }

        [DataMember]
        public string DescricaoGrupo { get; set; }

        [DataMember]
        public int PerfilId { get; set; }

        #endregion

        #endregion
    }
}
