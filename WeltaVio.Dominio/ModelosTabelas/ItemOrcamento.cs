/*
 * Represents one line of a quote or sale: quantities, unit price, discounted unit price, line
 * total, product identification and promotion data, with a back reference to its Orcamento.
 * IsValid finds by reflection which properties carry [Validavel] and runs GetValidationError on
 * each. The IDataErrorInfo indexer calls the same method, so a grid and IsValid see the same
 * messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ItemOrcamento))]
    [DataContract(IsReference = true)]
    public class ItemOrcamento : Entidade,IDataErrorInfo
    {
        #region DataMembers
        [DataMember]
        [DisplayName("Quantidade")]
        public int Quantidade { get; set; }
        [DataMember]
        [DisplayName("QuantidadeCaixaCheia")]
        public int QuantidadeCaixaCheia { get; set; }
        [DataMember]
        public decimal Preco { get; set; }
        
        /// <summary>
        /// Valor do produto com desconto aplicado, não é o valor multiplicado pela quantidade
        /// </summary>
        [DataMember]
        [DisplayName("PrecoComDesconto")]
        public decimal PrecoComDesconto { get; set; }
        [DataMember]
        public decimal Desconto { get; set; }
         /// <summary>
        /// preco do produto desconto aplicado* a quantidade
        /// </summary>
        [DataMember]
        [DisplayName("TotalItem")]
        [Validavel]
        public decimal TotalItem { get; set; }

        [DataMember]
        public String Ean13 { get; set; }

        [DataMember]
        [DisplayName("Descricao")]
        public string DescricaoItem { get; set; }

        [DataMember]
        [DisplayName("UnidadeAbreviada")]
        public string UnidadeAbreviada { get; set; }

        [DataMember]
        public Orcamento OrcamentoFk { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so this value and PromocaoGrid are not carried by
        /// serialization.
        /// </summary>
        public string PrecoUltimaCompra { get; set; }

        [DataMember]
        public bool AplicouDesconto { get; set; }

        [DataMember]
        public decimal DiferencaF3 { get; set; }

        [DataMember]
        public decimal DiferencaF4 { get; set; }
        
        [DataMember]
        public int QuantidadePromocaoAplicada { get; set; }

        [DataMember]
        public int PromocaoId { get; set; }

        /// <summary>
        /// campo utilizado para ajustar o valor que seria digitado na celula do grid
        /// </summary>
        public String PromocaoGrid { get; set; }
        
        [DataMember]
        public int ProdutoId { get; set; }
        #endregion

        #region Implementation of IDataErrorInfo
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
                // Valid means every [Validavel] property yields an empty string, and any non-empty
                // message fails. Because GetValidationError maps null to "", a null result also
                // counts as valid. The property list is rebuilt through reflection on each read.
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
                // Asks the factory to call GetPropertyDescriptors on ClasseGenericaReflection<>
                // for this object's runtime type, then keeps only the names marked with
                // ValidavelAttribute.
                PropertyDescriptorCollection properties =
                    (PropertyDescriptorCollection)
                        factory.InvocarMetodoClasseGenerica(this.GetType().FullName,
                            typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);

                return AttributesRetrieve.GetDataMemberAttributes(properties, TipoAtributoEnum.ValidavelAttribute);
            }
        }

        /// <summary>
        /// Returns "" rather than null for valid values, unlike the entities that go through
        /// MensagemErroFormatada. Only TotalItem has a check; any other name yields "".
        /// </summary>
        private string GetValidationError(string propertyName)
        {
            string result = "";
            Validadores validador = new Validadores("Erro!");
            switch (propertyName)
            {
                case "TotalItem":
                    result = validador.ValorValido(this.TotalItem);
                    break;
            }
            return result ?? "";
        }
        #endregion
    }
}
