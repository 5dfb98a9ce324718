/*
 * Holds one row of an ABC-curve stock listing as auto-properties, each tagged with the snake_case
 * column name in its DisplayName. The class computes and checks nothing, so every value is exactly
 * what the code filling it assigns.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de curva ABC estoque")]
	public class ViewCurvaAbcEstoqueReport
	{
		#region Atributos

		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DisplayName("id_produto")]
		public int IdProduto { get; set; }

		/// <summary>
		/// DateTime is non-nullable, so a row left unassigned reads DateTime.MinValue rather than
		/// null. The same holds for DataCompra.
		/// </summary>
		[DisplayName("data_inclusao_produto")]
		public DateTime DataInclusaoProduto { get; set; }

		[DisplayName("data_compra")]
		public DateTime DataCompra { get; set; }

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

		[DisplayName("lote")]
		public string Lote { get; set; }

		[DisplayName("cod_barras")]
		public string CodBarras { get; set; }

		[DisplayName("estoque_produto")]
		public int EstoqueProduto { get; set; }

		/// <summary>
		/// Stored on its own. The class does not tie it to PrecoCustoUnitario times EstoqueProduto,
		/// so the two can differ if the source does.
		/// </summary>
		[DisplayName("total_preco_custo")]
		public decimal TotalPrecoCusto { get; set; }

		[DisplayName("preco_custo_unitario")]
		public decimal PrecoCustoUnitario { get; set; }

		[DisplayName("desconto_preco_custo")]
		public decimal DescontoPrecoCusto { get; set; }

		[DisplayName("qtd_unidade")]
		public int QtdUnidade { get; set; }

		#endregion
	}
}
