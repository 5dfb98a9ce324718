/*
 * Holds one row of the accounts-payable report and turns it into display values for a grid.
 * ImageSource picks an icon from the due date, and DescricaoGrid joins the history, origin history
 * and supplier fields into one text. Each auto-property carries a DisplayName string in lowercase
 * underscore form that differs from the property name. Baixa and Parcelamento do no work
 * themselves; they only call whatever delegate a caller has placed in HandlerBaixa or
 * HandlerParcelamento, passing this row as sender.
 */
using System;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório e/ou gerenciamento de contas a pagar")]
    public class ViewContasPagarReport
    {
        /// <summary>
        /// Backing field for DescricaoGrid; the getter overwrites it on every read, so a value
        /// stored through the setter lasts only until the next read.
        /// </summary>
        private String _descricaoGrid;

        /// <summary>
        /// Plain public delegate fields rather than events, so any holder of the row can replace or
        /// clear them; while null, Baixa and Parcelamento do nothing.
        /// </summary>
        public EventHandler HandlerBaixa;
        public EventHandler HandlerParcelamento;

        #region Propriedades

        [DisplayName("id_drogaria")]
        public Int32 IdDrogaria { get; set; }

        [DisplayName("id_lancamento")]
        public Int32 IdLancamento { get; set; }

        [DisplayName("id_origem_lancamento")]
        public Int32 IdOrigem { get; set; }

        [DisplayName("id_fornecedor")]
        public Int32 IdFornecedor { get; set; }

        [DisplayName("id_conta")]
        public Int32 IdConta { get; set; }

        [DisplayName("id_plano")]
        public Int32 IdPlano { get; set; }

        [DisplayName("historico_lancamento")]
        public String HistoricoLancamento { get; set; }

        [DisplayName("historico_origem")]
        public String HistoricoOrigemLancamento { get; set; }

        [DisplayName("documento")]
        public Int32 Documento { get; set; }

        [DisplayName("tipo_origem_lancamento")]
        public Int32 TipoOrigemLancamento { get; set; }

        [DisplayName("status_origem_lancamento")]
        public Int32 StatusOrigemLancamento { get; set; }

        [DisplayName("nome_fornecedor")]
        public String NomeFornecedor { get; set; }

        [DisplayName("cnpj_fornecedor")]
        public String CnpjFornecedor { get; set; }

        [DisplayName("meio_pagamento")]
        public Int32 MeioPagamento { get; set; }

        [DisplayName("multa")]
        public Decimal Multa { get; set; }

        [DisplayName("juros")]
        public Decimal Juros { get; set; }

        /// <summary>
        /// Shown as day/month/year, and the same format applies while the value is being edited.
        /// </summary>
        [DisplayName("data_vencimento")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("desconto")]
        public Decimal Desconto { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("parcela")]
        public Int32 Parcela { get; set; }

        [DisplayName("status_lancamento")]
        public Int32 StatusLancamento { get; set; }

        [DisplayName("nome_plano_contas")]
        public String NomePlanoContas { get; set; }

        [DisplayName("nome_conta")]
        public String NomeConta { get; set; }

        public String ImageSource
        {
            get
            {
                // Only the date parts are compared, so a row due today already counts as overdue:
                // checked at 09:00 today, a due time of 08:00 today or 23:00 yesterday gives
                // atrasado.png, while tomorrow gives nada.png. Both strings are WPF pack URIs into
                // the WeltaVio.Sistema assembly.
                return DataVencimento.Date <= DateTime.Now.Date ? "pack://application:,,,/WeltaVio.Sistema;component/Images/atrasado.png" : "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
            }
        }

        public String DescricaoGrid
        {
            get
            {
                // Rebuilt from the current properties on each read. For example, history "Pagto",
                // origin "NF 10", supplier "Alfa" and CNPJ "123" give "Pagto NF 10 - Alfa - 123",
                // and with history null the result is "NF 10 - Alfa - 123". A null origin history
                // or CNPJ is concatenated as empty text.
                _descricaoGrid = "";

                if (HistoricoLancamento != null)
                    _descricaoGrid += HistoricoLancamento + " ";

                _descricaoGrid += HistoricoOrigemLancamento;

                if (NomeFornecedor != null)
                    _descricaoGrid += " - " + NomeFornecedor + " - " + CnpjFornecedor;

                return _descricaoGrid;
            }
            set
            {
                _descricaoGrid = value;
            }
        }

        #endregion

        #region Metodos de Apoio
        public void Baixa()
        {
            // Sender is this row and the EventArgs is a fresh empty instance, so the handler must
            // read any data it needs from the sender.
            if (HandlerBaixa != null)
                HandlerBaixa(this, new EventArgs());
        }

        public void Parcelamento()
        {
            if (HandlerParcelamento != null)
                HandlerParcelamento(this, new EventArgs());
        }
        #endregion
    }
}
