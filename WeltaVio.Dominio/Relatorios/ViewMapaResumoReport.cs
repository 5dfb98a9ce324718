/*
 * Holds one summary row of fiscal register totals as auto-properties named by snake_case
 * DisplayName columns. Each TotalTributado property is its own fixed column, so the set of buckets
 * is closed: adding one means a new property with its matching column name. No total here is
 * checked against the others.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de mapa resumo")]
	public class ViewMapaResumoReport
	{
		#region Atributos

		[DisplayName("serie_ecf")]
		public string SerieEcf { get; set; }

		[DisplayName("crz")]
		public int Crz { get; set; }

		[DisplayName("coo")]
		public int Coo { get; set; }

		[DisplayName("venda_bruta")]
		public decimal VendaBruta { get; set; }

		[DisplayName("total_desconto_cancelamento")]
		public decimal TotalDescontoCancelamento { get; set; }

		[DisplayName("total_iss")]
		public decimal TotalIss { get; set; }

		/// <summary>
		/// Stored as given. The class does not compute it as VendaBruta minus
		/// TotalDescontoCancelamento or TotalIss, so the figures agree only if the source makes
		/// them agree.
		/// </summary>
		[DisplayName("venda_liquida")]
		public decimal VendaLiquida { get; set; }

		[DisplayName("total_tributado_7")]
		public decimal TotalTributado7 { get; set; }

		[DisplayName("total_tributado_12")]
		public decimal TotalTributado12 { get; set; }

		[DisplayName("total_tributado_17")]
		public decimal TotalTributado17 { get; set; }

		[DisplayName("total_tributado_175")]
		public decimal TotalTributado175 { get; set; }

		[DisplayName("total_tributado_18")]
		public decimal TotalTributado18 { get; set; }

		[DisplayName("total_tributado_19")]
		public decimal TotalTributado19 { get; set; }

		[DisplayName("total_tributado_20")]
		public decimal TotalTributado20 { get; set; }

		[DisplayName("total_isentas_nao_tributadas")]
		public decimal TotalIsentasNaoTributadas { get; set; }

		[DisplayName("total_substituicao_tributaria")]
		public decimal TotalSubstituicaoTributaria { get; set; }

		[DisplayName("total_outras")]
		public decimal TotalOutras { get; set; }

		[DisplayName("observacao")]
		public string Observacao { get; set; }

		/// <summary>
		/// Non-nullable, so an unassigned row reads DateTime.MinValue.
		/// </summary>
		[DisplayName("data_reducao_z")]
		public DateTime DataReducaoZ { get; set; }

		#endregion
	}
}
