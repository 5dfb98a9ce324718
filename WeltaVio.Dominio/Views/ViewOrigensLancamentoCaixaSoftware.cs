/*
 * Row model for loading entry origins into the cash register. Each row pairs an origin entry with
 * its receipt, register, sale type, payment means, total, card fee in reais, statuses and history
 * text. It only holds values, with no derived members and no hooks.
 */
namespace WeltaVio.Dominio.Views
{
    using WeltaVio.Dominio.Atributos;
    using System.ComponentModel;
    using WeltaVio.Dominio.Util.Attributes;

    [DisplayName]
    [ClasseTabela("Carregamento de orígens para o caixa")]
    public class ViewOrigensLancamentoCaixaSoftware : EntidadeView
    {
        [DisplayName("id_origemlancamento")]
        public int IdOrigemLancamento { get; set; }

        [DisplayName("id_cupomfiscal")]
        public int IdCupomFiscal { get; set; }

        [DisplayName("id_caixa")]
        public int IdCaixa { get; set; }

        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DisplayName("status_origem_lancamento")]
        public int StatusOrigemLancamento { get; set; }

        [DisplayName("meio_pagamento")]
        public int MeioPagamento { get; set; }

        [DisplayName("tipo_origem_lancamento")]
        public int TipoOrigemLancamento { get; set; }

        [DisplayName("valor_total")]
        public decimal ValorTotal { get; set; }

        [DisplayName("taxa_cartao_em_reais")]
        public decimal TaxaCartaoEmReais { get; set; }

        [DisplayName("status_lancamento")]
        public int StatusLancamento { get; set; }

        /// <summary>
        /// Held as a string rather than a bool, so any code reading it compares text, not a
        /// true/false value.
        /// </summary>
        [DisplayName("is_fp")]
        public string IsFp { get; set; }

        [DisplayName("historico_lancamento")]
        public string HistoricoLancamento { get; set; }
    }
}
