/*
 * Row model for cash sales received on a POS terminal, one row per receipt. It holds the receipt's
 * totals, card fee, items, status, seller, terminal id and payment means. It mirrors the
 * installment version, with a details hook, a Marcado flag and a debit/credit label derived from
 * MeioPagamento.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Util.Attributes;
    using System.ComponentModel;
    using WeltaVio.Dominio.ModelosTabelas;

    [DisplayName]
    [ClasseTabela("Relação de vendas a vista recebidas em pos")]
    public class ViewRecebimentosPosVistaSoftware
    {
        /// <summary>
        /// The screen showing the row assigns this; while it is null, calling Detalhes has no
        /// effect.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

        [DisplayName("id_cupom")]
        public int IdCupom { get; set; }

        [DisplayName("id_lancamento")]
        public int IdLancamento { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("valor_pago")]
        public decimal ValorPago { get; set; }

        [DisplayName("taxa_cartao_em_reais")]
        public decimal TaxaCartaoEmReais { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("status_lancamento")]
        public int StatusLancamento { get; set; }

        [DisplayName("numero_cupom")]
        public string NumeroCupom { get; set; }

        [DisplayName("nome_vendedor")]
        public string NomeVendedor { get; set; }

        [DisplayName("numero_identificacao_pos")]
        public string NumeroIdentificacaoPos { get; set; }

        [DisplayName("meio_pagamento")]
        public int MeioPagamento { get; set; }

        /// <summary>
        /// Raises the details handler with this row as sender and an empty EventArgs.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        /// <summary>
        /// A plain selection flag with no logic; nothing in this class reads it.
        /// </summary>
        public bool Marcado { get; set; }

        /// <summary>
        /// Gives the debit label for POS_DEBITO, the credit label for POS_CREDITO, and an empty
        /// string for every other MeioPagamento value, including 0 when the field was never set.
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
