/*
 * Describes one row of a sales view, with item, coupon, customer, product, employee and company
 * fields side by side and no logic. Each property carries a snake_case DisplayName, so code that
 * reads names through TypeDescriptor sees strings such as id_itemcupomfiscal instead of the
 * property names. Members from IdDrogaria down to Usuario are DataMembers. The ones after Usuario
 * carry only DisplayName, so DataContract serialization leaves them out.
 * ViewVendasProdutosMaisVendidosReport and ViewVendasTrocaReport inherit every property.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.ModelosTabelas;

namespace WeltaVio.Dominio.Relatorios
{
    /// <summary>
    /// DataContract means only the DataMember properties are serialized; the DisplayName labels are
    /// separate from that.
    /// </summary>
    [DataContract]
    [DisplayName]
    [ClasseTabela("Relatório de vendas")]
    public class ViewVendasReport : Entidade
    {
        /// <summary>
        /// Example of the mapping: IdItemCupomFiscal is labeled id_itemcupomfiscal, with no
        /// separator at every case change, so a label can't be derived mechanically from its
        /// property name.
        /// </summary>
        [DataMember]
        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DataMember]
        [DisplayName("id_itemcupomfiscal")]
        public int IdItemCupomFiscal { get; set; }

        [DataMember]
        [DisplayName("quantidade_itens")]
        public int QuantidadeItens { get; set; }

        /// <summary>
        /// Money amounts are decimal, so sums keep exact cents, and unset values read as 0.
        /// </summary>
        [DataMember]
        [DisplayName("preco")]
        public decimal Preco { get; set; }

        [DataMember]
        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DataMember]
        [DisplayName("preco_com_desconto")]
        public decimal PrecoComDesconto { get; set; }

        [DataMember]
        [DisplayName("diferenca_f3")]
        public decimal DiferencaF3 { get; set; }

        [DataMember]
        [DisplayName("diferenca_f4")]
        public decimal DiferencaF4 { get; set; }

        [DataMember]
        [DisplayName("valor_subsidio_fp")]
        public decimal ValorSubsidioFp { get; set; }

        /// <summary>
        /// Ean13 is text, so leading zeros are kept.
        /// </summary>
        [DataMember]
        [DisplayName("ean13")]
        public string Ean13 { get; set; }

        [DataMember]
        [DisplayName("descricao")]
        public string Descricao { get; set; }

        [DataMember]
        [DisplayName("id_cupomfiscal")]
        public int IdCupomFiscal { get; set; }

        /// <summary>
        /// An unset DateTime is DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DataMember]
        [DisplayName("valor_cupom")]
        public decimal ValorCupom { get; set; }

        [DataMember]
        [DisplayName("desconto_cupom")]
        public decimal DescontoCupom { get; set; }

        [DataMember]
        [DisplayName("convenio_cupom")]
        public decimal ConvenioCupom { get; set; }

        [DataMember]
        [DisplayName("acrescimo_cupom")]
        public decimal AcrescimoCupom { get; set; }

        [DataMember]
        [DisplayName("valor_pago_cupom")]
        public decimal ValorPagoCupom { get; set; }

        /// <summary>
        /// Cancelado is a string rather than a bool, so callers compare text values.
        /// </summary>
        [DataMember]
        [DisplayName("cancelado")]
        public string Cancelado { get; set; }

        [DataMember]
        [DisplayName("nome_cliente")]
        public string NomeCliente { get; set; }

        [DataMember]
        [DisplayName("endereco_cliente")]
        public string EnderecoCliente { get; set; }

        [DataMember]
        [DisplayName("telefones")]
        public string Telefones { get; set; }

        [DataMember]
        [DisplayName("cidade_cliente")]
        public string CidadeCliente { get; set; }

        [DataMember]
        [DisplayName("uf_cliente")]
        public string UfCliente { get; set; }

        [DataMember]
        [DisplayName("cep_cliente")]
        public string CepCliente { get; set; }

        [DataMember]
        [DisplayName("insc_rg_cliente")]
        public string InscRgCliente { get; set; }

        [DataMember]
        [DisplayName("cnpj_cpf")]
        public string CnpjCpf { get; set; }

        /// <summary>
        /// Ids and type codes are non-nullable ints, so a missing value reads as 0.
        /// </summary>
        [DataMember]
        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DataMember]
        [DisplayName("tipo_cliente")]
        public int TipoCliente { get; set; }

        [DataMember]
        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DataMember]
        [DisplayName("id_tipoproduto")]
        public int IdTipoProduto { get; set; }

        [DataMember]
        [DisplayName("nome_tipo_produto")]
        public string NomeTipoProduto { get; set; }

        [DataMember]
        [DisplayName("id_categoria")]
        public int IdCategoria { get; set; }

        [DataMember]
        [DisplayName("id_origem")]
        public int IdOrigem { get; set; }

        [DataMember]
        [DisplayName("id_planocontas")]
        public int IdPlanoContas { get; set; }

        [DataMember]
        [DisplayName("nome_plano_contas")]
        public string NomePlanoContas { get; set; }

        [DataMember]
        [DisplayName("coo")]
        public int Coo { get; set; }

        [DataMember]
        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DataMember]
        [DisplayName("grupo")]
        public int Grupo { get; set; }

        [DataMember]
        [DisplayName("id_funcionario")]
        public int IdFuncionario { get; set; }

        [DataMember]
        [DisplayName("id_empresa")]
        public int IdEmpresa { get; set; }

        [DataMember]
        [DisplayName("nome_empresa")]
        public string NomeEmpresa { get; set; }

        [DataMember]
        [DisplayName("tipo_pagamento")]
        public int TipoPagamento { get; set; }

        [DataMember]
        [DisplayName("nome_funcionario")]
        public string NomeFuncionario { get; set; }

        [DataMember]
        [DisplayName("cpf_funcionario")]
        public string CpfFuncionario { get; set; }

        [DataMember]
        [DisplayName("numero_ncm")]
        public string NumeroNcm { get; set; }

        [DataMember]
        [DisplayName("numero_ncm_imendes")]
        public string NumeroNcmImendes { get; set; }

        /// <summary>
        /// The Finalizado flags are separate bools, and several of them can be true on one row.
        /// </summary>
        [DataMember]
        [DisplayName("trncentre_finalizado")]
        public bool TrnCentreFinalizado { get; set; }

        [DataMember]
        [DisplayName("epharma_finalizado")]
        public bool EpharmaFinalizado { get; set; }

        [DataMember]
        [DisplayName("funcional_finalizado")]
        public bool FuncionalFinalizado { get; set; }

        [DataMember]
        [DisplayName("pharmalink_finalizado")]
        public bool PharmalinkFinalizado { get; set; }

        [DataMember]
        [DisplayName("fp_finalizado")]
        public bool FpFinalizado { get; set; }

        [DataMember]
        [DisplayName("preco_custo")]
        public decimal PrecoCusto { get; set; }

        [DataMember]
        [DisplayName("negativa_positiva")]
        public int NegativaPositiva { get; set; }

        [DataMember]
        [DisplayName("usuario")]
        public string Usuario { get; set; }

        /// <summary>
        /// No member from here on is marked DataMember. These properties keep their DisplayName for
        /// TypeDescriptor readers, but a DataContract serializer skips them, so after a round trip
        /// they hold their defaults.
        /// </summary>
        [DisplayName("preco_ultima_compra")]
        public decimal PrecoUltimaCompra { get; set; }


        [DisplayName("nome_fornecedor")]
        public string NomeFornecedor { get; set; }



        [DisplayName("numero_autorizacao")]
        public string NumeroAutorizacao { get; set; }


        /// <summary>
        /// DescontoFp is typed string while the other discounts are decimal, so it can't be summed
        /// without parsing.
        /// </summary>
        [DisplayName("desconto_fp")]

        public string DescontoFp { get; set; }


        [DisplayName("selecionou_venda_anterior_fp")]
        public bool SelecionouVendaAnteriorFp { get; set; }

        /// <summary>
        /// IdCupomTroca reads 0 when unset, like the other ids.
        /// </summary>
        [DisplayName("id_cupomtroca")]

        public int IdCupomTroca { get; set; }

        [DisplayName("diferenca_troca")]

        public decimal DiferencaTroca { get; set; }


        /// <summary>
        /// Margem is a plain decimal with no calculation here, and nothing ties it to Preco or
        /// PrecoCusto.
        /// </summary>
        [DisplayName("margem")]

        public decimal Margem { get; set; }


        /// <summary>
        /// Lote is the last member and, like the rest of this unmarked tail, is not serialized.
        /// </summary>
        [DisplayName("lote")]

        public string Lote { get; set; }
    }
}
