/*
 * Models an accounts payable/receivable entry as a WCF data contract that groups installment
 * records (Lancamento) under one origin. The constructor sets the emission date and an open
 * status. Plain properties carry the amounts and the related objects. The read-only grid
 * properties work out installment counts, totals and a mismatch flag from the Lancamentos list
 * each time they are read. Data-binding validation goes through the IDataErrorInfo indexer into
 * GetValidationError, which switches on the property name, and the two static helpers compute due
 * dates from today's date without touching instance state.
 */
#region - using

using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

#endregion - using

namespace WeltaVio.Dominio.ModelosTabelas
{
    [ClasseTabela("Contas pagar/receber")]
    [PesquisaCustomItemsAtrribute]
    [KnownType(typeof(OrigemLancamento))]
    [DataContract]
    public class OrigemLancamento : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed type name, not any field value, so every instance prints the same text.
        /// </summary>
        public override string ToString()
        {
            return "OrigemLancamento" ;
        }
        #region - daqui

        /// <summary>
        /// New entries start dated today at midnight, since DateTime.Today has no time part, and
        /// with ABERTO status. DataContractSerializer does not run constructors, so deserialized
        /// instances take these values only from the message.
        /// </summary>
        public OrigemLancamento()
        {
            DataEmissao = DateTime.Today;
            StatusOrigemLancamento = StatusLancamentoEnum.ABERTO;
        }

        #endregion - daqui

        #region - PENDENTE

        /// <summary>
        /// Starts as a BindingList so grids bound to it see adds and removes. The Lancamentos
        /// setter can replace it with any IList, and change notifications then depend on the type
        /// assigned.
        /// </summary>
        private IList<Lancamento> _lancamentos = new BindingList<Lancamento>();

        #endregion - PENDENTE

        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer leaves it out of WCF messages.
        /// </summary>
        public Funcionario FuncionarioMigracao { get; set; }

        [ValidavelAttribute]
        [DataGridHeader("Status", 50, null)]
        [DataMember]
        public StatusLancamentoEnum StatusOrigemLancamento { get; set; }

        [DataMember]
        public DateTime DataEmissao { get; set; }

        [ValidavelAttribute]
        [FiltroBusca(1)]
        [DataGridHeader("Histórico", 200, null)]
        [DataMember]
        public string Historico { get; set; }
        
        [ValidavelAttribute]
        [DataMember]
        public DocumentoEnum Documento { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public TipoOrigemLancamentoEnum TipoOrigemLancamento { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal Valor { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal Acrescimo { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal Desconto { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal PercentualMulta { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal Multa { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal PercentualJuros { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public decimal Juros { get; set; }

        /// <summary>
        /// Stored, not computed: nothing in this class adds Valor, Acrescimo, Desconto, Multa and
        /// Juros into it, and PendenteGrid compares the paid installments against this stored
        /// value.
        /// </summary>
        [ValidavelAttribute]
        [DataGridHeader("Total da conta", 70, null)]
        [DataMember]
        public decimal ValorTotal { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public int NumeroDocumento { get; set; }

        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public CupomFiscal CupomFiscalFk { get; set; }

        [DataMember]
        public CupomFiscalFilial CupomFiscalFilialFk { get; set; }

        [DataMember]
        public NotaFiscal NotaFiscalFk { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [RequiredForAlias]
        [ModeloSerializavel]
        [DataGridHeader("Fornecedor", 200, "RazaoSocial")]
        [DataMember]
        public Fornecedor FornecedorFk { get; set; }

        [ValidavelAttribute]
        [DataMember]
        public PlanoContas PlanoContasFk { get; set; }

        [DataMember]
        public Caixa CaixaFk { get; set; }

        [DataMember]
        public PagamentoVendaPrazo PagamentoVendaPrazoFk { get; set; }

        [DataMember]
        public PagamentoVendaConvenio PagamentoVendaConvenioFk { get; set; }

        [DataMember]
        public PagamentoVendaFp PagamentoVendaFpFk { get; set; }

        /// <summary>
        /// Shows the flag text only when three things hold: the paid installments' Valor sum
        /// differs from ValorTotal, every counted installment is paid (NumeroParcelas equals
        /// NumeroParcelasPagas, compared as strings), and the origin status is not PAGO. Otherwise
        /// it shows "Não". Example: ValorTotal 300, two PAGO installments with Valor 100 and 150,
        /// status ABERTO; the sum 250 differs from 300 and 2 equals 2, so the flag appears.
        /// </summary>
        [DataGridHeader("Inconsistente", 100, new byte[] { 183, 59, 47 }, null)]
        public string PendenteGrid
        {
            get
            {
                return (this.Lancamentos != null && this.Lancamentos.Where(n => n.StatusLancamento == StatusLancamentoEnum.PAGO || n.StatusLancamento == StatusLancamentoEnum.PAGO_1).Sum(n => n.Valor) != this.ValorTotal
                && this.NumeroParcelas == this.NumeroParcelasPagas) && this.StatusOrigemLancamento != StatusLancamentoEnum.PAGO ? "Dramerel" : "Não";
            }
        }

        [DataMember]
        public virtual IList<Lancamento> Lancamentos
        {
            get { return _lancamentos; }
            set { _lancamentos = value; }
        }

        /// <summary>
        /// Counts only installments in ABERTO, ABERTO_1, PAGO or PAGO_1, so any other status is
        /// left out. The count is returned as text for the grid column.
        /// </summary>
        [DataGridHeader("Nº parcelas", 70, new byte[] { 109, 110, 113 }, null)]
        public string NumeroParcelas
        {
            get
            {
                int p = Lancamentos.Count(l=> l.StatusLancamento == StatusLancamentoEnum.ABERTO ||
                        l.StatusLancamento == StatusLancamentoEnum.ABERTO_1 ||
                        l.StatusLancamento == StatusLancamentoEnum.PAGO ||
                        l.StatusLancamento == StatusLancamentoEnum.PAGO_1);

                return p.ToString();
            }
        }

        /// <summary>
        /// Counts installments in PAGO or PAGO_1, the same pair that PendenteGrid and
        /// DescricaoLancamentos treat as paid.
        /// </summary>
        [DataGridHeader("Nº de pagas", 70, new byte[] { 41, 91, 170 }, null)]
        public string NumeroParcelasPagas
        {
            get
            {
                int p = Lancamentos.Count(s => s.StatusLancamento == StatusLancamentoEnum.PAGO
                                || s.StatusLancamento == StatusLancamentoEnum.PAGO_1);
                return p.ToString();
            }
        }

        /// <summary>
        /// Despite the name, sums ValorTotal over every installment whatever its status. The
        /// decimal uses the current culture's default format, so 100.50 and 49.50 give "R$150,00"
        /// under pt-BR and "R$150.00" under an invariant culture.
        /// </summary>
        [DataGridHeader("Total parcelas", 100, new byte[] { 183, 59, 47 }, null)]
        public string TotalParcelasPagas
        {
            get
            {
                decimal total = Lancamentos.Sum(p => p.ValorTotal);

                return "R$" + total;
            }
        }

        /// <summary>
        /// Uses the singular wording only for exactly one installment; zero or several take the
        /// plural. The total is the full list count, so installments in statuses that
        /// NumeroParcelas ignores still count here.
        /// </summary>
        [DataGridHeader("Descrição dos lançamentos", 400, null)]
        public string DescricaoLancamentos
        {
            get
            {
                string msg = "";

                if (this.Lancamentos.Count == 1)
                    msg = "Foi paga " + this.Lancamentos.Count(l => l.StatusLancamento == StatusLancamentoEnum.PAGO || l.StatusLancamento == StatusLancamentoEnum.PAGO_1) + " de um total de " + this.Lancamentos.Count;
                else
                    msg = "Foram pagas " + this.Lancamentos.Count(l => l.StatusLancamento == StatusLancamentoEnum.PAGO || l.StatusLancamento == StatusLancamentoEnum.PAGO_1) + " de um total de  " + this.Lancamentos.Count;

                return msg;
            }
        }

#region - IDataErrorInfo Members

        /// <summary>
        /// Hands the per-property validation that data binding requests to GetValidationError.
        /// </summary>
        public string this [string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Always null: this type reports no object-level error, only per-property errors through
        /// the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        #endregion - IDataErrorInfo Members

        /// <summary>
        /// Maps each validated property name to one Validadores check. The error stays null for the
        /// three payment references, which are accepted without a check, and for unlisted names. In
        /// every branch the raw result goes through MensagemErroFormatada together with the
        /// property name.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "StatusOrigemLancamento":
                    // Enum values are checked through their ToString text. An enum never gives a
                    // null string, and a value with no named member prints as its number.
                    error = Validadores.ValidaCampoStringVazio(StatusOrigemLancamento.ToString());
                    break;
                case "Historico":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Historico);
                    break;
                case "Documento":
                    error = Validadores.ValidaCampoStringVazio(Documento.ToString());
                    break;
                case "TipoOrigemLancamento":
                    error = Validadores.ValidaCampoStringVazio(TipoOrigemLancamento.ToString());
                    break;
                case "Valor":
                    // Only Valor uses the greater-than-zero rule; the other amounts below use
                    // ValorValido.
                    error = Validadores.ValorMaiorQueZeroValidoSemLimite(Valor);
                    break;
                case "Desconto":
                    error = Validadores.ValorValido(Desconto);
                    break;
                case "Acrescimo":
                    error = Validadores.ValorValido(Acrescimo);
                    break;
                case "PercentualMulta":
                    error = Validadores.ValorValido(PercentualMulta);
                    break;
                case "Multa":
                    error = Validadores.ValorValido(Multa);
                    break;
                case "PercentualJuros":
                    error = Validadores.ValorValido(PercentualJuros);
                    break;
                case "Juros":
                    error = Validadores.ValorValido(Juros);
                    break;
                case "ValorTotal":
                    error = Validadores.ValorValido(ValorTotal);
                    break;
                case "PlanoContasFk":
                    error = Validadores.Objeto(PlanoContasFk);
                    break;
                case "PagamentoVendaPrazoFk":
                case "PagamentoVendaConvenioFk":
                case "PagamentoVendaFpFk":
                    break;
                default:
                    // An unknown property name calls Debug.Fail only when the ShowDataError
                    // setting reads "true". Calls to Debug.Fail are dropped from builds without
                    // DEBUG, but the setting is still read here.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #region - Métodos Modelo

        /// <summary>
        /// Returns today's date plus one calendar month. AddMonths clamps to the last day of the
        /// target month, so on 31 January the result is 28 or 29 February.
        /// </summary>
        public static DateTime CalculaDataVencimentoLanctoTemp(int diaRecebimento, int diaFechamento)
        {
            if (diaRecebimento == 0)
                diaRecebimento = 30;

            if (diaFechamento == 0)
                diaFechamento = 30;

            var hoje = DateTime.Now.Date;
            //vencimento
            var data = hoje.AddMonths(1);

            return data;
        }

        /// <summary>
        /// Computes the due date of installment number parcela, counted from 1, so parcela 1 adds
        /// no extra months. A day value of 0 stands for 30.
        /// </summary>
        public static DateTime CalculaDataVencimentoLancto(int diaRecebimento, int diaFechamento, bool recebimentoEmTrintaDias, int parcela)
        {
            if (diaRecebimento == 0)
                diaRecebimento = 30;

            if (diaFechamento == 0)
                diaFechamento = 30;

            var hoje = DateTime.Now.Date;

            //vencimento
            if (recebimentoEmTrintaDias)
                return hoje.AddMonths(1).AddMonths(parcela - 1);
            else
            {
                // Clamping uses the current month's length, so a 30 in February becomes 28 or 29,
                // and that day is kept when the date later moves forward.
                if (diaFechamento > DateTime.DaysInMonth(hoje.Year, hoje.Month))
                {
                    diaFechamento = DateTime.DaysInMonth(hoje.Year, hoje.Month);
                }

               DateTime dataFechamento = new DateTime(hoje.Year, hoje.Month, diaFechamento);

                // A closing day already past this month moves closing to next month; a closing day
                // equal to today stays.
                if (dataFechamento.Date < DateTime.Now.Date)
                {
                    dataFechamento = dataFechamento.AddMonths(1);
                }

                if (diaRecebimento > DateTime.DaysInMonth(hoje.Year, hoje.Month))
                {
                    diaRecebimento = DateTime.DaysInMonth(hoje.Year, hoje.Month);
                }

                DateTime dataRecebimento = new DateTime(hoje.Year, hoje.Month, diaRecebimento);

                // Moves the receipt date forward until it is on or after closing, and each pass
                // can add two months. Example on 20 March with closing day 10 and receipt day 5:
                // closing moves to 10 April. Receipt 5 March becomes 5 April, which is still
                // before closing, so it becomes 5 May and the loop ends.
                while (dataRecebimento.Date < dataFechamento.Date)
                {
                    dataRecebimento = dataRecebimento.AddMonths(1);

                    if (dataRecebimento < dataFechamento)
                    {
                        dataRecebimento = dataRecebimento.AddMonths(1);
                    }
                }

                // Later installments add whole months to the first due date, so parcela 2 in the
                // example above gives 5 June and parcela 0 gives one month earlier.
                return dataRecebimento.AddMonths(parcela - 1);
            }
        }

        #endregion - Métodos Modelo
    }
}
