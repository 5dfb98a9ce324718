/*
 * Row model for the paid-accounts detail of a customer. It takes every member of
 * ViewContasClienteSoftware and adds the payment record's id, amount, interest and fine, posting
 * date and employee name, with no logic of its own.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Atributos;
    using System.ComponentModel;
    using WeltaVio.Dominio.Util.Attributes;

    [DisplayName]
    [ClasseTabela("Detalhamento das contas pagas do cliente")]
    public class ViewContasClientePagasSoftware : ViewContasClienteSoftware
    {
        [DisplayName("id_pagamento_venda_prazo")]
        public int IdPagamentoVendaPrazo { get; set; }

        [DisplayName("valor_pagamento_venda_prazo")]
        public decimal ValorPagamentoVendaPrazo { get; set; }

        [DisplayName("valor_juros_multa_venda_prazo")]
        public decimal ValorJurosMultaVendaPrazo { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("nome_funcionario")]
        public string NomeFuncionario { get; set; }
    }
}
