/*
 * Holds one row of the entries-and-exits report, with launch, origin, fiscal document, account,
 * customer and supplier fields, each tagged with a lowercase underscore DisplayName string. Unlike
 * the payable and receivable rows, it has no handler fields. Its only computed member is
 * DescricaoGrid, which labels the row with its history and a customer or supplier name.
 */
using System;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de entradas e saídas")]
    public class ViewEntradasSaidasReport
    {
        [DisplayName("id_lancamento")]
        public Int32 IdLancamento { get; set; }

        [DisplayName("status_lancamento")]
        public Int32 StatusLancamento { get; set; }

        [DisplayName("historico_lancamento")]
        public String HistoricoLancamento { get; set; }

        [DisplayName("data_vencimento")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("valor_total")]
        public Decimal ValorTotal { get; set; }

        [DisplayName("id_origem")]
        public Int32 IdOrigem { get; set; }

        [DisplayName("valor_origem")]
        public Decimal ValorOrigem { get; set; }

        [DisplayName("status_origem_lancamento")]
        public Int32 StatusOrigemLancamento { get; set; }

        [DisplayName("tipo_origem_lancamento")]
        public Int32 TipoOrigemLancamento { get; set; }

        [DisplayName("id_cupom_fiscal")]
        public Int32 IdCupomFiscal { get; set; }

        [DisplayName("id_nota_fiscal")]
        public Int32 IdNotaFiscal { get; set; }

        [DisplayName("id_plano_contas")]
        public Int32 IdPlanoContas { get; set; }

        [DisplayName("nome_plano_contas")]
        public String NomePlanoContas { get; set; }

        [DisplayName("tipo_conta")]
        public String TipoConta { get; set; }

        [DisplayName("id_conta")]
        public Int32 IdConta { get; set; }

        [DisplayName("nome_conta")]
        public String NomeConta { get; set; }

        [DisplayName("valor_entrada_saida")]
        public Decimal ValorEntradaSaida { get; set; }

        [DisplayName("taxa_cartao_em_reais")]
        public Decimal TaxaCartaoEmReais { get; set; }

        [DisplayName("id_cliente")]
        public Int32 IdCliente { get; set; }

        [DisplayName("nome_cliente")]
        public String NomeCliente { get; set; }

        [DisplayName("cpf_cliente")]
        public String CpfCliente { get; set; }

        [DisplayName("id_fornecedor")]
        public Int32 IdFornecedor { get; set; }

        [DisplayName("nome_fornecedor")]
        public String NomeFornecedor { get; set; }

        [DisplayName("cnpj_fornecedor")]
        public String CnpjFornecedor { get; set; }

        [DisplayName("num_nf")]
        public Int32 NumNf { get; set; }

        [DisplayName("is_fp")]
        public String IsFp { get; set; }

        public String DescricaoGrid
        {
            get
            {
                // The customer takes precedence over the supplier: when both ids are positive,
                // only NomeCliente is used, and an id of zero or below counts as absent. For
                // example, history "Venda" with IdCliente 3 and NomeCliente "Ana" gives "Venda
                // Ana", while IdCliente 0 with IdFornecedor 8 and NomeFornecedor "Beta" gives
                // "Venda Beta".
                if (IdCliente > 0)
                {
                    // No null checks here: a null history with a named customer yields " Ana" with
                    // a leading space, and a null name leaves a trailing space.
                    return HistoricoLancamento + " " + NomeCliente;
                }
                else if (IdFornecedor > 0)
                {
                    return HistoricoLancamento + " " + NomeFornecedor;
                }
                else
                {
                    // With neither id positive, the history is returned unchanged, and it may be
                    // null.
                    return HistoricoLancamento;
                }
            }
        }
    }
}
