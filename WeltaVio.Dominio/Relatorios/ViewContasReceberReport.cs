/*
 * Holds one row of the accounts-receivable report, with many stored fields that each carry a
 * lowercase underscore DisplayName string. Two read-only properties build display text from those
 * fields: DescricaoPlanoContas joins the plan type and name, and DescricaoGrid joins the history
 * with the company name and CNPJ. Baixa and Parcelamento hand control to whatever delegate the
 * caller put in HandlerBaixa or HandlerParcelamento, with this row as sender. Each does nothing
 * when its delegate is null.
 */
using System;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de contas a receber")]
    public class ViewContasReceberReport
    {
        /// <summary>
        /// Plain public delegate fields, not events: assigning one replaces any earlier handler,
        /// and a null field turns the matching method into a no-op.
        /// </summary>
        public EventHandler HandlerBaixa;
        public EventHandler HandlerParcelamento;

        #region Propriedades

        [DisplayName("id_drogaria")]
        public Int32 IdDrogaria { get; set; }

        [DisplayName("id_lancamento")]
        public Int32 IdLancamento { get; set; }

        [DisplayName("meio_pagamento")]
        public Int32 MeioPagamento { get; set; }

        [DisplayName("multa")]
        public Decimal Multa { get; set; }

        [DisplayName("juros")]
        public Decimal Juros { get; set; }

        [DisplayName("data_vencimento")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("desconto")]
        public Decimal Desconto { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("valor_total")]
        public Decimal ValorTotal { get; set; }

        [DisplayName("parcela")]
        public Int32 Parcela { get; set; }

        [DisplayName("status_lancamento")]
        public Int32 StatusLancamento { get; set; }

        [DisplayName("taxa_boleto")]
        public Decimal TaxaBoleto { get; set; }

        [DisplayName("valor_origem")]
        public Decimal ValorOrigem { get; set; }

        [DisplayName("id_origem")]
        public Int32 IdOrigem { get; set; }

        [DisplayName("tipo_origem_lancamento")]
        public Int32 TipoOrigemLancamento { get; set; }

        [DisplayName("multa_lancamento")]
        public Decimal MultaLancamento { get; set; }

        [DisplayName("juros_lancamento")]
        public Decimal JurosLancamento { get; set; }

        [DisplayName("valor_juros_simples")]
        public Decimal ValorJurosSimples { get; set; }

        [DisplayName("valor_juros_compostos")]
        public Decimal ValorJurosCompostos { get; set; }

        [DisplayName("id_conta")]
        public Int32 IdConta { get; set; }

        [DisplayName("id_plano")]
        public Int32 IdPlano { get; set; }

        [DisplayName("historico_lancamento")]
        public String HistoricoLancamento { get; set; }

        [DisplayName("inativo")]
        public Int32 Inativo { get; set; }

        [DisplayName("id_cliente")]
        public Int32 IdCliente { get; set; }

        [DisplayName("nome_cliente")]
        public String NomeCliente { get; set; }

        [DisplayName("cpf_cliente")]
        public String CpfCliente { get; set; }

        [DisplayName("tipo_juros")]
        public Int32 TipoJuros { get; set; }

        [DisplayName("id_cupom")]
        public Int32 IdCupom { get; set; }

        [DisplayName("coo")]
        public Int32 Coo { get; set; }

        [DisplayName("nome_fantasia_empresa")]
        public String NomeFantasiaEmpresa { get; set; }

        [DisplayName("razao_social_empresa")]
        public String RazaoSocialEmpresa { get; set; }

        [DisplayName("cnpj_empresa")]
        public String CnpjEmpresa { get; set; }

        [DisplayName("id_empresa")]
        public Int32 IdEmpresa { get; set; }

        [DisplayName("id_notafiscal")]
        public Int32 IdNotaFiscal { get; set; }

        [DisplayName("tipo_plano_contas")]
        public String TipoPlanoContas { get; set; }

        [DisplayName("nome_plano_contas")]
        public String NomePlanoContas { get; set; }

        [DisplayName("nome_conta")]
        public String NomeConta { get; set; }

        [DisplayName("tipo_venda")]
        public Int32 TipoVenda { get; set; }

        /// <summary>
        /// Computed on each read and never stored. Both parts are concatenated as they stand, and
        /// C# treats a null part as empty text, so "D" and "Vendas" give "D - Vendas", while two
        /// nulls give " - ".
        /// </summary>
        [DataMember]
        public String DescricaoPlanoContas
        {
            get
            {
                return TipoPlanoContas + " - " + NomePlanoContas;
            }
        }

        public String DescricaoGrid
        {
            get
            {
                // History goes first with no trailing space, so "Venda 5" with company "Loja" and
                // CNPJ "123" gives "Venda 5 - Loja - 123". With history null, the text starts with
                // " - ". With company null, only the history remains, and a null CNPJ leaves a
                // trailing " - ".
                String toReturn = "";

                if (HistoricoLancamento != null)
                    toReturn += HistoricoLancamento;

                if (NomeFantasiaEmpresa != null)
                    toReturn += " - " + NomeFantasiaEmpresa + " - " + CnpjEmpresa;

                return toReturn;
            }
        }
        #endregion

        #region Metodos de Apoio
        /// <summary>
        /// Raises HandlerBaixa with a new empty EventArgs, and what happens next is entirely up to
        /// the handler.
        /// </summary>
        public void Baixa()
        {
            if (HandlerBaixa != null)
                HandlerBaixa(this, new EventArgs());
        }

        /// <summary>
        /// Same pattern as Baixa, but for HandlerParcelamento; both methods read only their own
        /// field.
        /// </summary>
        public void Parcelamento()
        {
            if (HandlerParcelamento != null)
                HandlerParcelamento(this, new EventArgs());
        }
        #endregion
    }
}
