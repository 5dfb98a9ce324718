/*
 * Holds one row of the general ABC-curve listing, mixing product data, last-purchase figures and
 * sale totals in flat auto-properties, each named by a snake_case DisplayName. No property is
 * derived from another. Totals, averages and the last-month quantity arrive precomputed from
 * whatever fills the row.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de curva ABC")]
	public class ViewCurvaAbcGeralReport
	{
		#region Atributos

		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DisplayName("id_produto")]
		public int IdProduto { get; set; }

		[DisplayName("data_inclusao_produto")]
		public DateTime DataInclusaoProduto { get; set; }

		[DisplayName("descricao_completa")]
		public string DescricaoCompleta { get; set; }

		[DisplayName("sngpc")]
		public int Sngpc { get; set; }

		[DisplayName("laboratorio")]
		public string Laboratorio { get; set; }

		[DisplayName("preco_venda")]
		public decimal PrecoVenda { get; set; }

		[DisplayName("preco_unitario")]
		public decimal PrecoUnitario { get; set; }

		[DisplayName("cod_barras")]
		public string CodBarras { get; set; }

		[DisplayName("estoque_produto")]
		public int EstoqueProduto { get; set; }

		[DisplayName("preco_ultima_compra")]
		public decimal PrecoUltimaCompra { get; set; }

		[DisplayName("fornecedor_ultima_compra")]
		public string FornecedorUltimaCompra { get; set; }

		/// <summary>
		/// Kept apart from PrecoUltimaCompra: one is a cost average and the other a single purchase
		/// price, and neither is recalculated here.
		/// </summary>
		[DisplayName("preco_custo_medio")]
		public decimal PrecoCustoMedio { get; set; }

		[DisplayName("quantidade_ultima_compra")]
		public int QuantidadeUltimaCompra { get; set; }

		/// <summary>
		/// A product with no recorded purchase has no null to show it; the date reads
		/// DateTime.MinValue unless the loader assigns one.
		/// </summary>
		[DisplayName("data_ultima_compra")]
		public DateTime DataUltimaCompra { get; set; }

		/// <summary>
		/// An int, not a bool, so the values it may hold are set by the source data, not checked
		/// here.
		/// </summary>
		[DisplayName("ativo")]
		public int Ativo { get; set; }

		[DisplayName("preco_com_desconto")]
		public decimal PrecoComDesconto { get; set; }

		/// <summary>
		/// Stored total, not derived from Quantidade times a price within this class.
		/// </summary>
		[DisplayName("total_da_venda")]
		public decimal TotalDaVenda { get; set; }

		[DisplayName("quantidade")]
		public int Quantidade { get; set; }

		[DisplayName("data_hora_cupom")]
		public DateTime DataHoraCupom { get; set; }

		[DisplayName("qtde_vendida_ultimo_mes")]
		public int QtdeVendidaUltimoMes { get; set; }

		#endregion
	}
}
