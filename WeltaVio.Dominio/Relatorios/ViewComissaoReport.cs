/*
 * Holds one commission row as plain properties, each tagged with a snake_case DisplayName, plus
 * three read-only properties that turn stored values into display text on every read.
 * TipoVendaString maps the numeric sale code to a label. MeiosPagamentoString trims the payment
 * list. ComissaoString formats the rate as a percentage. The two string properties at the end are
 * ordinary settable text and are not derived from the decimal values beside them.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de comissões")]
	public class ViewComissaoReport
	{
		#region Atributos

		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DisplayName("id_cupom")]
		public int IdCupom { get; set; }

		[DisplayName("id_item_cupom")]
		public int IdItemCupom { get; set; }

		[DisplayName("data_hora_cupom")]
		public DateTime DataHoraCupom { get; set; }

		[DisplayName("id_comissao")]
		public int IdComissao { get; set; }

		[DisplayName("id_categoria")]
		public int IdCategoria { get; set; }

		[DisplayName("id_categoria_comissao")]
		public int IdCategoriaComissao { get; set; }

		[DisplayName("id_tipo_produto")]
		public int IdTipoProduto { get; set; }

		[DisplayName("id_produto")]
		public int IdProduto { get; set; }

		[DisplayName("valor_cupom")]
		public decimal ValorCupom { get; set; }

		[DisplayName("preco_item")]
		public decimal PrecoItem { get; set; }

		[DisplayName("valor_subsidio_fp")]
		public decimal ValorSubsidioFp { get; set; }

		[DisplayName("comissao")]
		public decimal Comissao { get; set; }

		[DisplayName("nome_categoria")]
		public string NomeCategoria { get; set; }

		[DisplayName("valor_comissao_item")]
		public decimal ValorComissaoItem { get; set; }

		[DisplayName("valor_comissao_item_com_fp")]
		public decimal ValorComissaoItemComFp { get; set; }

		[DisplayName("descricao_completa")]
		public string DescricaoCompleta { get; set; }

		[DisplayName("quantidade")]
		public int Quantidade { get; set; }

		[DisplayName("id_funcionario")]
		public int IdFuncionario { get; set; }

		[DisplayName("descricao_funcionario")]
		public string DescricaoFuncionario { get; set; }

		[DisplayName("cancelado")]
		public string Cancelado { get; set; }

		[DisplayName("tipo_venda")]
		public int TipoVenda { get; set; }

		[DisplayName("venda_prazo_em_aberto")]
		public bool VendaPrazoEmAberto { get; set; }

		[DisplayName("data_lancamento")]
		public DateTime DataLancamento { get; set; }

		[DisplayName("nome_cliente")]
		public string NomeCliente { get; set; }

		[DisplayName("nome_tipo")]
		public string NomeTipo { get; set; }

		[DisplayName("is_comissao_por_produto")]
		public int IsComissaoPorProduto { get; set; }

		[DisplayName("meios_pagamento")]
		public string MeiosPagamento { get; set; }

		public string TipoVendaString
		{
			get
			{
				// Codes 2 and 6 both read "Prazo" and 1 reads "Convênio". Any other code,
				// including 0 or a negative value, falls through to "À vista".
				switch (TipoVenda)
				{
					case 2:
					case 6:
						return "Prazo";
					case 1:
						return "Convênio";
					default:
						return "À vista";
				}
			}
		}

		public string MeiosPagamentoString
		{
			get
			{
				var s = MeiosPagamento;

				// Removes the last character whatever it is. For example, "Dinheiro,Pix," becomes
				// "Dinheiro,Pix". An empty string is returned untouched, but MeiosPagamento must
				// not be null when this is read, because Length is called on it.
				if (s.Length > 0)
					s = s.Substring(0, s.Length - 1);

				return s;
			}
		}

		public string ComissaoString
		{
			get
			{
				// Two fixed decimals plus a percent sign, so 3.5 gives "3.50%". The decimal
				// separator follows the current culture, giving "3,50%" under a Portuguese
				// culture.
				return Comissao.ToString("0.00") + "%";
			}
		}
		/// <summary>
		/// Plain stored text. Nothing here computes it from ValorComissaoItem, so it stays null
		/// until something assigns it.
		/// </summary>
		public string ValorComissaoItemString { get; set; }
		public string ValorComissaoTotalString { get; set; }

		#endregion
	}
}
