/*
 * Holds one term-sale payment row, inheriting from EntidadeView, with pharmacy, payment, customer
 * and company identifiers and the customer's name, nickname, CPF and RG. It also holds the amount,
 * COO, item descriptions, posting and due dates, amount paid, discount, interest with fine, and
 * the company's trade name. It adds no logic of its own.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    public class ViewPagamentoVendaPrazoSoftware : EntidadeView
    {

        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DisplayName("id_pagamento_venda_prazo")]
        public int IdPagamentoVendaPrazo { get; set; }   
   
        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DisplayName("nome")]
        public string Nome { get; set; }

        [DisplayName("apelido")]
        public string Apelido { get; set; }

        [DisplayName("cpf")]
        public string Cpf { get; set; }

        [DisplayName("rg")]
        public string Rg { get; set; } 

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

        /// <summary>
        /// Missing from the agreement-sale view, and nothing here adds it to Valor or nets
        /// ValorPago against the two.
        /// </summary>
        [DisplayName("juros_multa")]
        public decimal JurosMulta { get; set; }

        [DisplayName("nome_fantasia")]
        public string NomeFantasia { get; set; }

        [DisplayName("id_empresa")]
        public int IdEmpresa { get; set; }
    }
}
