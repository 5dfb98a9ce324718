/*
 * Models a quote or sale: totals, customer delivery data, seller, coupon model and cancellation
 * details, with a bindable list of ItemOrcamento lines. Grid properties derive a summary text and
 * a displayed amount from the lines. Imprimir forwards printing to whatever handler is attached to
 * HandlerImprimir, and the constructors choose the coupon model. Validation works as in
 * ItemOrcamento: IsValid finds the [Validavel] properties by reflection, and both IsValid and the
 * indexer use GetValidationError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof (Orcamento))]
    [DataContract(IsReference = true)]
    public class Orcamento : Entidade, IDataErrorInfo
    {
        #region Fields
        /// <summary>
        /// metodo imprimir não pode ser abstrato pois precisa fazer parte das mesmas classes Orcamentos, Venda 
        /// </summary>
        public EventHandler HandlerImprimir;

        /// <summary>
        /// Starts as "Visible"; the setter accepts any string.
        /// </summary>
        private string _buttonVisibility = "Visible";
        /// <summary>
        /// Starts as an empty BindingList, so a new quote has a non-null list that notifies
        /// bindings when items are added or removed.
        /// </summary>
        private IList<ItemOrcamento> _itensOrcamento = new BindingList<ItemOrcamento>();
        #endregion

        #region Propriedades
        [DataMember]
        [Validavel]
        public decimal ValorProdutos { get; set; }
        [DataMember]
        public decimal Desconto { get; set; }
        [DataMember]
        public decimal Acrescimo { get; set; }
        [DataMember]
        public decimal Convenio { get; set; }

        [DataMember]
        [Validavel]
        public string NomeCliente { get; set; } //nome da pessoa para entrega

        [DataMember]
        public string EnderecoCliente { get; set; }
        [DataMember]
        public string CidadeCliente { get; set; }
        [DataMember]
        public string UfCliente { get; set; }
        [DataMember]
        public string CepCliente { get; set; }

        [DataMember]
        [Validavel]
        public string CnpjCpf { get; set; }
        [DataMember]
        public string InscRgCliente { get; set; }

        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public Cliente ClienteFk { get; set; }

        [DataMember]
        public TipoVendaEnum TipoVenda { get; set; }

        [DataMember]
        public Funcionario FuncionarioFk { get; set; }

        [DataMember]
        public ModeloCupomEnum ModeloCupom { get; set; }

        [DataMember]
        public bool Cancelado { get; set; }

        [DataMember]
        public string Historico { get; set; }

        [DataMember]
        public Funcionario FuncionarioCancelamentoFk { get; set; }

        /// <summary>
        /// Virtual so a subclass can replace printing; the base version passes this object and
        /// empty EventArgs to HandlerImprimir.
        /// </summary>
        public virtual void Imprimir()
        {
            if (HandlerImprimir != null)
                HandlerImprimir(this, new EventArgs());
        }

        public String ButtonVisibility
        {
            get { return _buttonVisibility; }
            set { _buttonVisibility = value; }
        }

        public string ProdutosVendaGrid
        {
            get
            {
                if (ItensOrcamento != null && ItensOrcamento.Any())
                {
                    // Cuts each description to its first 30 characters and appends a separator, so
                    // every DescricaoItem must be non-null or this throws. Example: "Dipirona" and
                    // "Paracetamol" become "Dipirona;" and "Paracetamol;". Once the last entry
                    // loses its semicolons, the result is "Dipirona;Paracetamol".
                    var produtosVenda = ItensOrcamento.Select(i => i.DescricaoItem.Length > 30 ? i.DescricaoItem.Substring(0, 30) + ";" : i.DescricaoItem + ";").ToList();
                    if (produtosVenda.Any())
                    {
                        var ultimo = produtosVenda.Last();
                        // Replace removes every semicolon in the last entry, including any inside
                        // the description itself.
                        ultimo = ultimo.Replace(";", "");
                        produtosVenda[produtosVenda.Count - 1] = ultimo;
                    }
                    return string.Concat(produtosVenda);
                }
                else
                    return "";
            }
        }

        public Decimal ValorVendaGrid
        {
            get
            {
                decimal valorGrid = 0;
                // When the discounted line totals exceed ValorProdutos minus Desconto, the header
                // figure is used instead. Example: lines of 2×10 and 1×5 sum to 25, and
                // ValorProdutos 30 with Desconto 8 gives 22. With a DiferencaF3 total of 1 the
                // value is 21, and an Acrescimo of 2 makes it 23.
                if (ItensOrcamento != null && ItensOrcamento.Sum(i => (i.PrecoComDesconto * i.Quantidade)) > (ValorProdutos - Desconto))
                {
                    valorGrid = (ValorProdutos - Desconto) - ItensOrcamento.Sum(i => i.DiferencaF3);
                }
                else if (ItensOrcamento != null && ItensOrcamento.Any())
                {
                    // Otherwise each line contributes its discounted total minus its own
                    // DiferencaF3.
                    valorGrid = ItensOrcamento.Sum(i => (i.PrecoComDesconto * i.Quantidade) - i.DiferencaF3);
                }
                else
                {
                    // With a null list, or an empty one whose first test fails, the raw
                    // ValorProdutos is returned and Acrescimo is not added.
                    return ValorProdutos;
                }

                // Only a positive surcharge is added; a zero or negative Acrescimo leaves the
                // value unchanged.
                if (Acrescimo > 0)
                {
                    valorGrid = valorGrid += Acrescimo;
                }
                return valorGrid;
            }
        }

        /// <summary>
        /// Indica produtos do orçamento, ou venda
        /// </summary>
        [DataMember]
        public virtual IList<ItemOrcamento> ItensOrcamento { get { return _itensOrcamento;}
            set
            {
                _itensOrcamento = value;
                // Raising the notification lets bindings refresh when the whole list is replaced;
                // this setter does not report changes made inside the list.
                RaisePropertyChanged("ItensOrcamento");
            }
        }
        #endregion
        #region Construtor
        public Orcamento()
        {
            ModeloCupom = ModeloCupomEnum.CupomFiscal;
        }

        /// <summary>
        /// True selects Nfce, and false selects CupomFiscal, the same model the parameterless
        /// constructor sets.
        /// </summary>
        public Orcamento(bool isNfce)
        {
            if (isNfce)
                ModeloCupom = ModeloCupomEnum.Nfce;
            else
                ModeloCupom = ModeloCupomEnum.CupomFiscal;
        }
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
                PropertyDescriptorCollection properties =
                    (PropertyDescriptorCollection)
                        factory.InvocarMetodoClasseGenerica(this.GetType().FullName,
                            typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);

                return AttributesRetrieve.GetDataMemberAttributes(properties, TipoAtributoEnum.ValidavelAttribute);
            }
        }

        /// <summary>
        /// Returns "" for valid values. The three cases match the three [Validavel] properties, and
        /// CnpjCpf is checked by ValidaCpfCnpj.
        /// </summary>
        private string GetValidationError(string propertyName)
        {
            string result = "";
            Validadores validador = new Validadores("Erro!");
            switch (propertyName)
            {
                case "NomeCliente":
                    result = validador.ValidaCampoStringVazio(this.NomeCliente);
                    break;
                case "ValorProdutos":
                    result = validador.ValorValido(this.ValorProdutos);
                    break;
                case "CnpjCpf":
                    result = validador.ValidaCpfCnpj(this.CnpjCpf);
                    break;
            }
            return result ?? "";
        }
        #endregion
    }
}
