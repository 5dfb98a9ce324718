#region - using

using System;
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
    [ClasseTabela("PBM's")]
    [KnownType(typeof(Pbm))]
    [DataContract]
    public class Pbm : Entidade, IDataErrorInfo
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
                    if (GetValidationError(property) != Util.Resources.ImagesResource.AcceptSource)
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
                case "NomePbm":
                    error = validator.ValidaCampoStringVazio(NomePbm);
                    break;
                case "AutorizadorPbmFk":
                    error = validator.Objeto(AutorizadorPbmFk);
                    break;
                case "Inativo":
                    error = validator.BooleanValido(Inativo);
                    break;
                default:
#if (DEBUG)
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
#endif
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #region - DataMemberEncapsulados (DataMemberEncapsulados são os atributos da classe que serão enviados através do WCF caso a classe seja modlo do WCF)
        
        [DataMember]
        [ValidavelAttribute]
        [FiltroBusca(1)]
        [DataGridHeader("Nome", 150, null)]
        public String NomePbm { get; set; }

        [DataMember]
        [ValidavelAttribute]
        [ModeloSerializavel]
        [DataGridHeader("Autorizador", 150, "NomeAutorizador")]
        public AutorizadorPbm AutorizadorPbmFk { get; set; }

        [DataMember]
        [DataGridHeader("Inativo", 150, null)]
        public Boolean Inativo { get; set; }

        #endregion

        #endregion
    }
}
