/*
 * Holds one cash-register reconciliation row on top of EntidadeView: most properties carry a
 * snake_case DisplayName, and a few unattributed ones turn those raw values into text and colours.
 * Descricao, IsFpGrid, MeioPagamentoGrid and TipoColor are recomputed on every read, so they
 * follow later changes to Historico, IsFp, MeioPagamento, TipoVenda or Valor with no extra call.
 * CorTexto is the one presentation value kept in a field, starting at a fixed hex colour and
 * replaceable through its setter.
 */
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Views;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório conferência de caixa")]
	public class ViewConferenciaCaixaReport : EntidadeView
	{
		#region Atributos

		/// <summary>
		/// Unlike its neighbours this property has no DisplayName, and it starts as false.
		/// </summary>
		public bool UsouDescontoTelaDetalhamento { get; set; }

		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DisplayName("id_lancamento")]
		public int IdLancamento { get; set; }

		[DisplayName("id_origem")]
		public int IdOrigem { get; set; }

		[DisplayName("id_caixa")]
		public int IdCaixa { get; set; }

		[DisplayName("id_plano")]
		public int IdPlano { get; set; }

		[DisplayName("id_conta")]
		public int IdConta { get; set; }

		[DisplayName("status_lancamento")]
		public int StatusLancamento { get; set; }

		[DisplayName("historico_lancamento")]
		public string HistoricoLancamento { get; set; }

		[DisplayName("meio_pagamento")]
		public int MeioPagamento { get; set; }

		[DisplayName("historico")]
		public string Historico { get; set; }

		[DisplayName("data_vencimento")]
		public DateTime DataVencimento { get; set; }

		[DisplayName("data_lancamento")]
		public DateTime DataLancamento { get; set; }

		[DisplayName("valor")]
		public Decimal Valor { get; set; }

		[DisplayName("taxa_cartao_em_reais")]
		public Decimal TaxaCartaoEmReais { get; set; }

		[DisplayName("situacao")]
		public int Situacao { get; set; }

		[DisplayName("status_caixa")]
		public int StatusCaixa { get; set; }

		[DisplayName("nome_caixa")]
		public string NomeCaixa { get; set; }

		[DisplayName("data_hora_abertura")]
		public DateTime DataHoraAbertura { get; set; }

		[DisplayName("data_hora_fechamento")]
		public DateTime DataHoraFechamento { get; set; }

		[DisplayName("valor_inicial_dinheiro")]
		public Decimal ValorInicialDinheiro { get; set; }

		[DisplayName("valor_final_dinheiro")]
		public Decimal ValorFinalDinheiro { get; set; }

		[DisplayName("valor_inicial_cheque")]
		public Decimal ValorInicialCheque { get; set; }

		[DisplayName("valor_final_cheque")]
		public Decimal ValorFinalCheque { get; set; }

		[DisplayName("valor_final_cartao_credito")]
		public Decimal ValorFinalCartaoCredito { get; set; }

		[DisplayName("valor_final_cartao_debito")]
		public Decimal ValorFinalCartaoDebito { get; set; }
		
		[DisplayName("valor_final_pos")]
		public Decimal ValorFinalPos { get; set; }

		[DisplayName("valor_final_pix")]
		public Decimal ValorFinalPix { get; set; }

		[DisplayName("valor_retirado_dinheiro")]
		public Decimal ValorRetiradoDinheiro { get; set; }

		[DisplayName("valor_retirado_troco_entrega")]
		public Decimal ValorRetiradoTrocoEntrega { get; set; }

		[DisplayName("id_funcionario_abertura")]
		public int IdFuncionarioAbertura { get; set; }

		[DisplayName("id_funcionario_fechamento")]
		public int IdFuncionarioFechamento { get; set; }
		/// <summary>
		/// The attribute still applies to the property below it despite the blank line between
		/// them; the same layout repeats for the next three properties.
		/// </summary>
		[DisplayName("fundo_de_caixa_informado")]

		public Decimal FundoDeCaixaInformado { get; set; }
		[DisplayName("saldo_informado_dinheiro")]

		public Decimal SaldoInformadoDinheiro { get; set; }
		[DisplayName("saldo_informado_pos")]

		public Decimal SaldoInformadoPos { get; set; }
		[DisplayName("saldo_informado_pix")]

		public Decimal SaldoInformadoPix { get; set; }

		[DisplayName("nome_plano_contas")]
		public string NomePlanoContas { get; set; }

		[DisplayName("nome_conta")]
		public string NomeConta { get; set; }

		[DisplayName("id_cupom")]
		public int IdCupom { get; set; }

		[DisplayName("coo")]
		public int Coo { get; set; }

		[DisplayName("nome_funcionario_abertura")]
		public string NomeFuncionarioAbertura { get; set; }

		[DisplayName("nome_funcionario_fechamento")]
		public string NomeFuncionarioFechamento { get; set; }

		[DisplayName("produtos_do_cupom")]
		public string ProdutosDoCupom { get; set; }

		[DisplayName("usuario")]
		public string Usuario { get; set; }

		[DisplayName("is_fp")]
		public string IsFp { get; set; }

		[DisplayName("id_pagamento_venda_prazo")]
		public int IdPagamentoVendaPrazo { get; set; }
		
		[DisplayName("tipo_venda")]
		public int TipoVenda { get; set; }

		/// <summary>
		/// WPF pack URIs addressing image resources compiled into the WeltaVio.Sistema assembly.
		/// </summary>
		private string _nada = @"pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
		private string _fpSource = @"pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/icone-fp.png";
		private string _corTexto = "#6d6e71";
		/// <summary>
		/// Backing field written by the Descricao setter.
		/// </summary>
		private string _descricao;

		public string Descricao
		{
			get
			{
				// Rebuilt on every read, so a value given to the setter is not what comes back.
				// For example, "VENDA", "CUPOM 12" and "CAIXA" join to "VENDA|CUPOM 12 - CAIXA"
				// before ToTitleCase runs. Null parts concatenate as empty strings, so all-null
				// inputs still yield "| - ".
				return (Historico + "|" + HistoricoLancamento + " - " + Usuario).ToTitleCase();
			}

			set
			{
				_descricao = value;
			}
		}
		public string IsFpGrid
		{
			get
			{
				// Only the exact value "N" gives an empty string. Null, lowercase "n" or any other
				// text gives the marker text.
				return IsFp == "N" ? "" : "DRAMEREL";
			}
		}

		public string MeioPagamentoGrid {

			get
			{
				// Codes 1, 2, 5, 6 and 7 have labels. Codes 3, 4 and any unlisted code show as an
				// empty string.
				switch (MeioPagamento)
				{
					case 1:
						return "TEF.Créd";
					case 2:
						return "TEF.Déb";
					case 5:
						return "POS.Déb";
					case 6:
						return "POS.Créd";
					case 7:
						return "Pix";
					default:
						return "";
				}

			}

		}
		public string CorTexto
		{
			get { return _corTexto; }
			// Overrides the default colour for this one row only, since the field is per instance.
			set { _corTexto = value; }
		}

		#region Propriedades Publicas
		public string TipoColor
		{
			get
			{
				// A negative Valor is checked before TipoVenda. Any negative amount returns
				// "#fdb933" whatever the sale code, so TipoVenda 2 with Valor -10 gets "#fdb933",
				// not the 2/6 colour. TipoVenda -1 with Valor zero or above gets "#bdd747".
				if (TipoVenda == -1 || Valor < 0)
				{
					if (Valor < 0)
					{
						return "#fdb933";
					}
					else
					{
						return "#bdd747";
					}
				}
				else
				if (TipoVenda == 2 || TipoVenda == 6)
				{
					// Codes 2 and 6 share one colour, the same pair ViewComissaoReport labels
					// "Prazo".
					return "#db4132";
				}
				else
				if (TipoVenda == 1)
				{
					//Convênio
					return "Transparent";
				}
				else
				{
					// Every other code, including 0, lands here.
					return "#295baa";
				}
			}
		}
		#endregion
		#endregion
	}
}
