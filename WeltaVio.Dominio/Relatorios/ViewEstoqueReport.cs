/*
 * Holds one product row of the stock report. Its fields cover identifiers, category and type
 * names, fiscal fields, quantity with minimum and maximum stock, prices, supplier and order state,
 * and each of them carries a lowercase underscore DisplayName string. Three members have no
 * DisplayName: ExistemOutrosComEstoqueSuficiente, ProdutosRelacionadosComEstoque and
 * DescricaoMelhorCompra. ProdutosRelacionadosComEstoque nests other rows of this same type, so one
 * row can carry a list of related product rows alongside its own data.
 */
using System;
using System.Collections.Generic;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de estoque")]
    public class ViewEstoqueReport
    {
        [DisplayName("id_drogaria")]
        public Int32 IdDrogaria { get; set; }

        [DisplayName("id_produto")]
        public Int32 IdProduto { get; set; }

        [DisplayName("id_categoria")]
        public Int32 IdCategoria { get; set; }

        [DisplayName("nome_categoria")]
        public String NomeCategoria { get; set; }

        [DisplayName("nome_laboratorio")]
        public String NomeLaboratorio { get; set; }

        [DisplayName("id_tipoproduto")]
        public Int32 IdTipoProduto { get; set; }

        [DisplayName("nome_tipo")]
        public String NomeTipo { get; set; }

        [DisplayName("ean13")]
        public String Ean13 { get; set; }

        [DisplayName("ncm")]
        public String Ncm { get; set; }

        [DisplayName("aliquota")]
        public Decimal Aliquota { get; set; }

        [DisplayName("descricao_completa")]
        public String DescricaoCompleta { get; set; }

        [DisplayName("unidade_medida")]
        public String UnidadeMedida { get; set; }

        [DisplayName("sngpc")]
        public Int32 Sngpc { get; set; }

        [DisplayName("classe_terapeutica")]
        public Int32 ClasseTerapeutica { get; set; }

        /// <summary>
        /// Plain integers: nothing here checks Quantidade against EstoqueMinimo or EstoqueMaximo,
        /// or keeps the minimum below the maximum.
        /// </summary>
        [DisplayName("quantidade")]
        public Int32 Quantidade { get; set; }

        [DisplayName("estoque_minimo")]
        public Int32 EstoqueMinimo { get; set; }

        [DisplayName("estoque_maximo")]
        public Int32 EstoqueMaximo { get; set; }

        [DisplayName("data_inclusao")]
        public DateTime DataInclusao { get; set; }

        [DisplayName("data_entrada_saida")]
        public DateTime DataEntradaSaida { get; set; }

        [DisplayName("preco_ultima_compra")]
        public Decimal PrecoUltimaCompra { get; set; }

        [DisplayName("preco_unitario")]
        public Decimal PrecoUnitario { get; set; }

        [DisplayName("nome_fornecedor")]
        public String NomeFornecedor { get; set; }

        [DisplayName("preco_custo_zerado")]
        public string PrecoCustoZerado { get; set; }

        [DisplayName("fez_pedido")]
        public bool FezPedido { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue, never null.
        /// </summary>
        [DisplayName("data_pedido")]
        public DateTime DataPedido { get; set; }

        [DisplayName("produto_com_relacoes_id")]
        public Int32 ProdutoComRelacoesId { get; set; }

        [DisplayName("produto_com_relacoes_venda_id")]
        public Int32 ProdutoComRelacoesVendaId { get; set; }

        [DisplayName("cfop")]
        public Int32 Cfop { get; set; }

        [DisplayName("pis_aliquota")]
        public Decimal PisAliquota { get; set; }

        [DisplayName("cofins_aliquota")]
        public Decimal CofinsAliquota { get; set; }

        [DisplayName("pis_cst_convertido")]
        public Int32 PisCstConvertido { get; set; }

        [DisplayName("is_st")]
        public String IsSt { get; set; }

        [DisplayName("id_laboratorio")]
        public Int32 IdLaboratorio { get; set; }

        /// <summary>
        /// Unlike the fields above, it has no DisplayName; it holds whatever the caller assigns,
        /// zero by default.
        /// </summary>
        public Int32 ExistemOutrosComEstoqueSuficiente { get; set; }

        /// <summary>
        /// The backing field starts as an empty list, so a new row never returns null here unless
        /// null is assigned. The setter stores the caller's list reference without copying, so
        /// later changes to that list show through this row.
        /// </summary>
        public List<ViewEstoqueReport> ProdutosRelacionadosComEstoque
        {
            get
            {
                return _produtosRelacionadosComEstoque;
            }
            set
            {
                _produtosRelacionadosComEstoque = value;
            }
        }

        /// <summary>
        /// Also lacks a DisplayName, and is null until assigned.
        /// </summary>
        public String DescricaoMelhorCompra { get; set; }

        /// <summary>
        /// Created per instance, so rows never share one list unless the same list is assigned to
        /// several of them.
        /// </summary>
        private List<ViewEstoqueReport> _produtosRelacionadosComEstoque = new List<ViewEstoqueReport>();
    }
}
