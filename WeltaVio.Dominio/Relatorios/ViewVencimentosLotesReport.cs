/*
 * Holds one lot-expiry row, with product, category, supplier and lot data taken as-is into
 * DisplayName-tagged auto-properties. Marcado is the only property with no column name and starts
 * false, holding a selection state set on the object itself.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de vencimentos de lotes")]
	public class ViewVencimentosLotesReport
	{
		#region Atributos

		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DisplayName("id_produto")]
		public int IdProduto { get; set; }

		[DisplayName("id_categoria")]
		public int IdCategoria { get; set; }

		[DisplayName("nome_categoria")]
		public string NomeCategoria { get; set; }

		/// <summary>
		/// The column name here is id_tipoproduto, without the underscore used by id_tipo_produto
		/// in the commission row. Each class must match its own source column.
		/// </summary>
		[DisplayName("id_tipoproduto")]
		public int IdTipoProduto { get; set; }

		[DisplayName("nome_tipo")]
		public string NomeTipo { get; set; }

		[DisplayName("ean13")]
		public string Ean13 { get; set; }

		[DisplayName("descricao_completa")]
		public string DescricaoCompleta { get; set; }

		[DisplayName("quantidade")]
		public int Quantidade { get; set; }

		[DisplayName("data_fabricacao")]
		public DateTime DataFabricacao { get; set; }

		/// <summary>
		/// Expiry is not checked against DataFabricacao; both are stored as given.
		/// </summary>
		[DisplayName("data_validade")]
		public DateTime DataValidade { get; set; }

		[DisplayName("id_fornecedor")]
		public int IdFornecedor { get; set; }

		[DisplayName("nome_fornecedor")]
		public string NomeFornecedor { get; set; }

		[DisplayName("lote")]
		public string Lote { get; set; }

		public bool Marcado { get; set; }

		#endregion
	}
}
