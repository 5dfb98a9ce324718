/*
 * Holds a ChequeBoleto record tied to a Conta and a Lancamento, with issue and due dates, a fee,
 * an amount, a document type and a status. Validation uses the same pattern as Cfop. A private
 * GetValidationError creates its own Validadores("Erro!") and maps null results to "". IsValid
 * walks the data-member names found by reflection and fails on the first non-empty message.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(ChequeBoleto))]
    public class ChequeBoleto : Entidade, IDataErrorInfo
    {
        #region Propriedades
        [DataMember]
        [Util.Attributes.Validavel]
        public String Descricao
        {
            get;
            set;
        }

        [DataMember]
        [Util.Attributes.Validavel]
        public String Identificacao
        {
            get;
            set;
        }

        [DataMember]
        public DateTime DataEmissao
        {
            get;
            set;
        }

        [DataMember]
        public DateTime DataVencimento
        {
            get;
            set;
        }

        [DataMember]
        [Util.Attributes.Validavel]
        public decimal TaxaChequeBoleto
        {
            get;
            set;
        }

        [DataMember]
        [Util.Attributes.Validavel]
        public decimal Valor
        {
            get;
            set;
        }

        /// <summary>
        /// The dates, document type, status and the two references are data members without
        /// [Validavel], and GetValidationError has no case for them.
        /// </summary>
        [DataMember]
        public TipoDocumentoEnum TipoDocumento
        {
            get;
            set;
        }

        [DataMember]
        public StatusLancamentoEnum StatusChequeBoleto
        {
            get;
            set;
        }

        [DataMember]
        public Conta ContaFk
        {
            get;
            set;
        }

        [DataMember]
        public Lancamento LancamentoFk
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

        public virtual bool IsValid
        {
            get
            {
                // Returns false at the first property with a non-empty message. Names that reach
                // the default branch yield "" and so never fail the check.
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
                // This is the same reflection lookup as in Cfop, written with fully qualified
                // names. The runtime type name and ClasseGenericaReflection<> go to the factory,
                // and GetDataMemberAttributes turns the descriptors into a list of names. A new
                // list is built on every IsValid read.
                PropertyDescriptorCollection properties = (PropertyDescriptorCollection)factory.InvocarMetodoClasseGenerica(this.GetType().FullName, typeof(WeltaVio.Dominio.Reflection.ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);
                List<string> atributos = WeltaVio.Dominio.Util.Reflection.AttributesRetrieve.GetDataMemberAttributes(properties);
                return atributos;
            }
        }

        private string GetValidationError(string propertyName)
        {
            string s = "";
            WeltaVio.Dominio.Util.Validadores validadores = new WeltaVio.Dominio.Util.Validadores("Erro!");
            switch (propertyName)
            {
                case "Descricao":
                    s = validadores.ValidaCampoStringTamanhoMinimo(this.Descricao);
                    break;

                case "Identificacao":
                    s = validadores.ValidaCampoStringTamanhoMinimo(this.Identificacao);
                    break;

                // The fee and the amount share ValorValido, while the two text fields share
                // ValidaCampoStringTamanhoMinimo.
                case "TaxaChequeBoleto":
                    s = validadores.ValorValido(this.TaxaChequeBoleto);
                    break;

                case "Valor":
                    s = validadores.ValorValido(this.Valor);
                    break;
                
                // Debug.Fail is compiled only into DEBUG builds. In other builds an unknown name
                // simply yields "".
                default:
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            if (s == null)
                return "";
            else
                return s;
        }
        #endregion
    }
}
