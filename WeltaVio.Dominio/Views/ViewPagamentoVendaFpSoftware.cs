/*
 * Data holder for a payment row tied to a receipt, with amount, COO, items, posting, due and
 * receipt dates, paid value and discount. Unlike most sibling rows it has no ClasseTabela
 * attribute, no handler and no derived member, so it only carries values between whatever fills it
 * and whatever reads it.
 */
namespace WeltaVio.Dominio.Views
{
    using WeltaVio.Dominio.Util.Attributes;
    using System;
    using System.ComponentModel;

    [DisplayName]
    public class ViewPagamentoVendaFpSoftware
    {
        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DisplayName("id_pagamento_venda_fp")]
        public int IdPagamentoVendaFp { get; set; }

        [DisplayName("valor")]
        public decimal Valor { get; set; }

        [DisplayName("coo")]
        public int Coo { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("data_vencimento")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("valor_pago")]
        public decimal ValorPago { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }
    }
}
