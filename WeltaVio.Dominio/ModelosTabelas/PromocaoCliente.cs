/*
 * A client loyalty promotion: name, minimum sale value, fixed percentage, sale type, discount
 * form, days for progressive discount and for cashback validity, plus its list of
 * FaixaPromocaoCliente bands. Whether that list has any band decides both the DescraoTipoPromocao
 * label and which of PercentualFixo or DiasDescontoProgressivo is validated under
 * FormaDescontoEnum.Desconto. Validation flows from the IDataErrorInfo indexer to
 * GetValidationError and then MensagemErroFormatada.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(PromocaoCliente))]
    [ClasseTabela("Promoção de Fidelidade dos clientes")]
    public class PromocaoCliente : Entidade, IDataErrorInfo
    {

        [DataGridHeader("Descrição", 300)]
        [DataMember]
        [Validavel]
        public string NomePromocao { get; set; }
        [DataMember]
        [Validavel]
        public decimal ValorMinimoDaVenda { get; set; }
        [DataMember]
        [Validavel]
        public decimal PercentualFixo { get; set; }
        [DataGridHeader("Tipo venda", 100)]
        [DataMember]
        public TipoPromocaoEnum TipoPromocao { get; set; }
        [DataMember]
        [Validavel]
        public int DiasDescontoProgressivo { get; set; }
        [DataMember]
        public FormaDescontoEnum FormaDesconto { get; set; }
        [DataMember]
        [Validavel]
        public int DiasValidadeCashback { get; set; }
        /// <summary>
        /// Starts as an empty BindingList, so on a new instance the Any() calls in the label and
        /// validation work without a null check; assigning null through the setter would make those
        /// calls throw.
        /// </summary>
        private IList<FaixaPromocaoCliente> _faixasPromocaoCliente = new BindingList<FaixaPromocaoCliente>();
        [DataMember]
        public virtual IList<FaixaPromocaoCliente> FaixasPromocaoCliente
        {
            get { return _faixasPromocaoCliente; }
            // Change notification fires only when the list object is replaced; adding or removing
            // bands does not pass through this setter.
            set
            {
                _faixasPromocaoCliente = value;
                RaisePropertyChanged("FaixasPromocaoCliente");
            }
        }
        /// <summary>
        /// Label derived from the bands alone: one or more bands reads "Desconto progressivo", none
        /// reads "Percentual fixo"; FormaDesconto is not consulted, so a cashback promotion with
        /// bands is also labelled progressive.
        /// </summary>
        [DataGridHeader("Tipo", 140)]
        public string DescraoTipoPromocao
        {
            get
            {
                return FaixasPromocaoCliente.Any() ? "Desconto progressivo" : "Percentual fixo";
            }
        }

        public string Error { get { return null; } }
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public override string GetValidationError(string propertyName)
        {
            string mensagemErro = null;

            switch (propertyName)
            {
                case "NomePromocao":
                    mensagemErro = Validadores.ValidaCampoStringTamanhoMinimo(NomePromocao);
                    break;
                case "ValorMinimoDaVenda":
                    break;
                case "PercentualFixo":
                    // Under Desconto exactly one of PercentualFixo and DiasDescontoProgressivo is
                    // checked: with no bands the fixed percentage, with bands the day count; for
                    // example Desconto with two bands skips PercentualFixo, and under Cashback
                    // neither is checked.
                    if (FormaDesconto == FormaDescontoEnum.Desconto && !FaixasPromocaoCliente.Any())
                        mensagemErro = Validadores.ValorMaiorQueZeroValido(PercentualFixo);
                    break;
                case "TipoPromocao":
                    break;
                case "DiasDescontoProgressivo":
                    if (FormaDesconto == FormaDescontoEnum.Desconto && FaixasPromocaoCliente.Any())
                        mensagemErro = Validadores.ValorMaiorQueZeroValido(DiasDescontoProgressivo);
                    break;
                // DiasValidadeCashback is marked Validavel but returns no error here whatever its
                // value, as do ValorMinimoDaVenda, TipoPromocao and FormaDesconto.
                case "DiasValidadeCashback":
                    break;
                case "FormaDesconto":
                    break;
                default:
                    // The exact string "true" is required; any other value or a missing setting
                    // skips Debug.Fail.
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                    {

                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    }
                    break;
            }
            return MensagemErroFormatada(mensagemErro, propertyName);
        }
    }
}
