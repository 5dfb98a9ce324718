/*
 * Row model for installment-sale payments received on a POS terminal. It carries the payment,
 * customer, posting date, amount, card fee, histories, seller and terminal id. Marcado is a plain
 * selection flag, HandlerDetalhesItem is the details hook, and TipoTransacaoString turns the
 * payment means into a debit or credit label.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Util.Attributes;
    using System.ComponentModel;
    using WeltaVio.Dominio.ModelosTabelas;

    [DisplayName]
    [ClasseTabela("Relação de vendas a prazo recebidas em pos")]
    public class ViewRecebimentosPosPrazoSoftware
    {
        /// <summary>
        /// A public delegate field the screen assigns; while it is null, Detalhes does nothing.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

        [DisplayName("id_pagamento_venda_prazo")]
        public int IdPagamentoVendaPrazo { get; set; }

        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DisplayName("id_lancamento")]
        public int IdLancamento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("valor")]
        public decimal Valor { get; set; }

        [DisplayName("taxa_cartao_em_reais")]
        public decimal TaxaCartaoEmReais { get; set; }
        
        [DisplayName("historico")]
        public string Historico { get; set; }

        [DisplayName("historico_lancamento")]
        public string HistoricoLancamento { get; set; }

        [DisplayName("nome_cliente")]
        public string NomeCliente { get; set; }

        [DisplayName("nome_vendedor")]
        public string NomeVendedor { get; set; }

        [DisplayName("meio_pagamento")]
        public int MeioPagamento { get; set; }

        [DisplayName("status_lancamento")]
        public int StatusLancamento { get; set; }

        [DisplayName("numero_identificacao_pos")]
        public string NumeroIdentificacaoPos { get; set; }

        /// <summary>
        /// Raises HandlerDetalhesItem with this row as sender and an empty EventArgs when a handler
        /// is set.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        /// <summary>
        /// A plain bool with no logic; any selection meaning comes from the code that sets and
        /// reads it.
        /// </summary>
        public bool Marcado { get; set; }

        /// <summary>
        /// Compares MeioPagamento with the int values of FormaPagamentoEnum.POS_DEBITO and
        /// POS_CREDITO; a row paid any other way, or with an unknown code, gets an empty string.
        /// </summary>
        public string TipoTransacaoString
        {
            get
            {
                if (MeioPagamento == (int)FormaPagamentoEnum.POS_DEBITO) return "Débito";
                else if (MeioPagamento == (int)FormaPagamentoEnum.POS_CREDITO) return "Crédito";
                else return "";
            }
        }
    }
}
