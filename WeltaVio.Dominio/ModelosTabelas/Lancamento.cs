/*
 * Models a financial entry: the amount, its adjustments and fees, due and entry dates, status,
 * payment method and origin. New entries start open and dated today. AplicaJurosMulta recomputes
 * Juros and Multa from rates passed in. Pagar and Parcelar only raise events for subscribers to
 * act on. The IDataErrorInfo indexer sends each bound property name to GetValidationError.
 */
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Lancamento))]
    [DataContract()]
    public class Lancamento : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// These defaults apply only to objects built with new. DataContractSerializer does not run
        /// constructors, so deserialized entries take their dates and status from the data.
        /// </summary>
        public Lancamento()
        {
            DataVencimento = DateTime.Today;
            DataLancamento = DateTime.Today;
            StatusLancamento = StatusLancamentoEnum.ABERTO;
        }
        public override string ToString()
        {
            return "Lançamento";
        }

        [DisplayName("StatusLancamento")]
        [DataMember]
        [Validavel]
        public StatusLancamentoEnum StatusLancamento { get; set; }

        [DisplayName("MeioPagamento")]
        [DataMember]
        [Validavel]
        public MeioPagamentoEnum MeioPagamento { get; set; }

        [DisplayName("HistoricoLancamento")]
        [DataMember]
        [Validavel]
        public string HistoricoLancamento { get; set; }

        [DisplayName("DataVencimento")]
        [DataMember]
        public DateTime DataVencimento { get; set; }


        [DisplayName("DataLancamento")]
        [DataMember]
        public DateTime DataLancamento { get; set; }

        [DisplayName("Valor")]
        [DataMember]
        [Validavel]
        public decimal Valor { get; set; }

        [DataMember]
        [Validavel]
        public decimal Acrescimo { get; set; }

        [DataMember]
        [Validavel]
        public decimal Desconto { get; set; }

        [DisplayName("Multa")]
        [DataMember]
        [Validavel]
        public decimal Multa { get; set; }

        [DisplayName("Juros")]
        [DataMember]
        [Validavel]
        public decimal Juros { get; set; }

        [DataMember]
        [Validavel]
        public decimal TaxaBoleto { get; set; }

        [DisplayName("ValorTotal")]
        [DataMember]
        [Validavel]
        public decimal ValorTotal { get; set; }

        [DataMember]
        [Validavel]
        public int Parcela { get; set; }

        [DataMember]
        [Validavel]
        public decimal TaxaCartaoEmReais { get; set; }

        /// <summary>
        /// This initializer has the same limit: a deserialized entry never passes through it.
        /// </summary>
        private TipoLancamentoEnum _tipoLancamento = TipoLancamentoEnum.NORMAL;

        [DataMember]
        public TipoLancamentoEnum TipoLancamento
        {
            get { return _tipoLancamento; }
            set { _tipoLancamento = value; }
        }


        [DataMember]
        public OrigemLancamento OrigemLancamentoFk { get; set; }

        /// <summary>
        /// Only entries that are open or PAGO_1 are touched; any other status keeps its current
        /// Juros and Multa. Both rates are percentages.
        /// </summary>
        public void AplicaJurosMulta(decimal taxaJuros, decimal taxaMulta)
        {
            if (this.StatusLancamento == StatusLancamentoEnum.ABERTO || this.StatusLancamento == StatusLancamentoEnum.PAGO_1)
            {
                int qtdDiasVencido;
                double juroConvertido;
                decimal juroDecimal1;
                decimal juroDecimal2;

                DateTime dateTimeNow = DateTime.Now;
                dateTimeNow = dateTimeNow.Date;
                // Counts whole calendar days from the due date to today; a due date in the future
                // gives a negative count.
                qtdDiasVencido = dateTimeNow.Subtract(this.DataVencimento.Date).Days;
                juroConvertido = Math.Pow(1 + (double)(taxaJuros / 100), 1 / 30.000000);
                juroDecimal1 = (this.Valor * ((decimal)Math.Pow(juroConvertido, qtdDiasVencido)) - this.Valor);
                // Interest compounds taxaJuros once per overdue day on Valor. With Valor 100,
                // taxaJuros 1 and 2 days, the result is 100 × 1.01² = 102.01, so Juros is 2.01,
                // stored without rounding. A very long delay can push the double result past the
                // range of decimal, and the cast then throws OverflowException.
                juroDecimal2 = (this.Valor * (decimal)Math.Pow(1 + (double)(taxaJuros / 100), qtdDiasVencido));
                // A zero or negative day count sets Juros to 0 rather than leaving an earlier
                // value.
                if (qtdDiasVencido > 0)
                    this.Juros = juroDecimal2 - this.Valor;
                else
                    this.Juros = 0;


                // The fine depends on the entry date, not today: it applies only when
                // DataLancamento falls after DataVencimento.
                if (this.DataLancamento.Date > this.DataVencimento.Date)
                {
                    this.Multa = this.Valor * (taxaMulta / 100);
                    // Uses banker's rounding to cents: Valor 100.25 at 2% gives 2.005, which
                    // rounds to 2.00, not 2.01.
                    this.Multa = decimal.Round(this.Multa, 2, MidpointRounding.ToEven);
                }
                else
                {
                    this.Multa = 0;
                }
            }


        }

        public event EventHandler ItemPago;

        /// <summary>
        /// Changes no state itself; if nothing subscribes to ItemPago, the call does nothing.
        /// </summary>
        public void Pagar()
        {
            if (ItemPago != null)
                ItemPago(this, new EventArgs());
        }
        public event EventHandler ItemParcelado;

        /// <summary>
        /// The handler attached to ItemParcelado does the actual installment work.
        /// </summary>
        public void Parcelar()
        {
            if (ItemParcelado != null)
                ItemParcelado(this, new EventArgs());
        }



        public string this[string columnName]
        {
            get
            {
                return GetValidationError(columnName);
            }
        }

        /// <summary>
        /// Always null, so only per-property messages reach the bindings.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                // Enums are checked through ToString, which gives the member name, or digits for
                // an undefined value.
                case "StatusLancamento":
                    error = this.Validadores.ValidaCampoStringVazio(StatusLancamento.ToString());
                    break;
                case "MeioPagamento":
                    error = this.Validadores.ValidaCampoStringVazio(MeioPagamento.ToString());
                    break;
                case "HistoricoLancamento":
                    error = this.Validadores.ValidaCampoStringTamanhoMinimo(HistoricoLancamento);
                    break;
                case "Valor":
                    error = this.Validadores.ValorValido(Valor);
                    break;
                case "Desconto":
                    error = this.Validadores.ValorValido(Desconto);
                    break;
                case "Acrescimo":
                    error = this.Validadores.ValorValido(Acrescimo);
                    break;
                case "Multa":
                    error = this.Validadores.ValorValido(Multa);
                    break;
                case "Juros":
                    error = this.Validadores.ValorValido(Juros);
                    break;
                case "TaxaBoleto":
                    error = this.Validadores.ValorValido(TaxaBoleto);
                    break;
                case "ValorTotal":
                    error = this.Validadores.ValorValido(ValorTotal);
                    break;
                // Parcela uses the positive-value check, while the money fields use ValorValido.
                case "Parcela":
                    error = this.Validadores.ValorPositivoValido(Parcela);
                    break;
                // TaxaCartaoEmReais, TipoLancamento, both dates and OrigemLancamentoFk have no
                // case, so they land here with a null error. Debug.Fail runs only in DEBUG builds
                // when ShowDataError is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
