/*
 * Describes a Cfop entry with a code, name and description. Unlike the entities that override
 * GetValidationError, it validates with a private GetValidationError that builds its own
 * Validadores with "Erro!" and turns a null result into an empty string. IsValid asks reflection
 * for the data-member property names of the runtime type and checks each one. Validity therefore
 * means every listed property returned "". The indexer exposes the same per-property text to
 * bindings.
 */
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Cfop))]
    public class Cfop : Entidade, IDataErrorInfo
    {
        #region Propriedades

        [DataGridHeader("Código", 70)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public String CodigoCfop
        {
            get;
            set;
        }

        [DataGridHeader("Descrição", 600)] [FiltroBusca(2)]
        [DataMember]
        [Validavel]
        public String NomeCfop
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public String DescricaoCfop
        {
            get;
            set;
        }

        
        #endregion
        #region Validacoes

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Stops at the first property whose check returns non-empty text, and an empty property
        /// list makes it true. Each read rebuilds the list through reflection, so calling it
        /// repeatedly repeats that work.
        /// </summary>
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
                ClasseGenericaFactory factory = new ClasseGenericaFactory();
                // The runtime type's full name, the open generic ClasseGenericaReflection<> and
                // the method name GetPropertyDescriptors go to the factory. The result is cast to
                // PropertyDescriptorCollection, which throws if it is some other type.
                PropertyDescriptorCollection properties = (PropertyDescriptorCollection)factory.InvocarMetodoClasseGenerica(this.GetType().FullName, typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);
                List<string> atributos = AttributesRetrieve.GetDataMemberAttributes(properties);
                return atributos;
            }
        }

        private string GetValidationError(string propertyName)
        {
            string s = "";
            Validadores validadores = new Validadores("Erro!");
            switch (propertyName)
            {
                case "CodigoCfop":
                    s = validadores.ValidaCampoStringTamanhoMinimo(this.CodigoCfop);
                    break;

                case "NomeCfop":
                    s = validadores.ValidaCampoStringTamanhoMinimo(this.NomeCfop);
                    break;

                case "DescricaoCfop":
                    s = validadores.ValidaCampoStringTamanhoMinimo(this.DescricaoCfop);
                    break;


                default:
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // IsValid compares against "" rather than null, so this mapping matters. It also means
            // the indexer returns "" for fields that pass.
            if (s == null)
                return "";
            else
                return s;
        }
        #endregion
    }
}
