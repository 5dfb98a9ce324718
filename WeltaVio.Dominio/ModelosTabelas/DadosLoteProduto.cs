/*
 * Holds one stock-lot movement for a product: quantity, cost figures, lot, manufacturing, expiry
 * and entry/exit dates, and links to product, supplier, coupon item, invoice item and employee. It
 * is exposed to WPF-style binding through IDataErrorInfo. The indexer sends each property name to
 * GetValidationError, which picks a rule per name and passes the outcome to MensagemErroFormatada.
 * Setting QuantidadeGrid notifies listeners through HandlerQuantidadeAtualizada.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
	[KnownType(typeof(DadosLoteProduto))]
	[DataContract(IsReference = true)]
	[ClasseTabela("Entrada/saída de estoque")]
	public class DadosLoteProduto : Entidade, IDataErrorInfo
	{
        public DadosLoteProduto()
        {

		}

		public override string ToString()
		{
			return "Dados de lote do produto";
		}

		/// <summary>
		/// Without a DataMember attribute, QtdAntes is left out of data-contract serialization,
		/// like the other unmarked properties below.
		/// </summary>
		public int QtdAntes { get; set; }

		[DataMember]
		[Validavel]
		public int QtdUnidade { get; set; }

		[DataMember]
		[Validavel]
		public decimal PrecoCusto { get; set; }

		[DataMember]
		[Validavel]
		public decimal DescontoPrecoCusto { get; set; }

		[DataMember]
		[Validavel]
		public decimal TotalPrecoCusto { get; set; }

		#region Pmc

		[DataMember]
		[Validavel]
		public string Lote { get; set; }

		[DataMember]
		[Validavel]
		public TipoRegistroEnum TipoRegistro { get; set; }

		[DataMember]
		[Validavel]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		public DateTime DataFabricacao { get; set; }

		[DataMember]
		[Validavel]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		public DateTime DataValidade { get; set; }

		/// <summary>
		/// Usada para registrar entrada e saida de um produto dependendo do tipo de registro selecionado
		/// </summary>
		[DataMember]
		[Validavel]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		public DateTime? DataEntradaSaida { get; set; }

		#endregion


		[DataMember]
		public OrigemDadosEnum OrigemDados { get; set; }

		#region  Propriedades de persistencia
		[DataMember]
		[Validavel]
		public Produto ProdutoFk { get; set; }

		[DataMember]
		public int DrogariaId { get; set; }

		[DataMember]
		[Validavel]
		public Fornecedor FornecedorFk { get; set; }

		[DataMember]
		public ItemCupomFiscal ItemCupomFiscalFk { get; set; }

		[DataMember]
		public ItemNotaFiscal ItemNotaFiscalFk { get; set; }

		[DataMember]
		public string Historico { get; set; }

		[DataMember]
		public bool IsSaidaVencido { get; set; }

		[DataMember]
		public bool AlterouQtdCaixaNaImportacao { get; set; }

		[DataMember]
		public Funcionario FuncionarioFk { get; set; }

		[DataMember]
		public bool CorrigiuSaidaFinalVenda { get; set; }
		#endregion

		//Propriedade usada apenas na venda dinamica
		public int EstoqueLote { get; set; }

		/// <summary>
		/// Ids dos lotes atualizados na venda dinamica
		/// </summary>
		public List<int> Ids { get; set; }

		/// <summary>
		/// Utilizada no módulo de entrada e saída de estoque (DadosLoteProdutoModal.xaml)
		/// </summary>
		public string TipoSaida { get; set; }

		#region Notificacoes

		private int _quantidadeGrid;


		/// <summary>
		/// The setter invokes HandlerQuantidadeAtualizada on every assignment, even when the value
		/// is unchanged. A handler attached after the value is set sees nothing.
		/// </summary>
		public int QuantidadeGrid
		{
			get { return _quantidadeGrid; }
			set
			{
				_quantidadeGrid = value;
				if(HandlerQuantidadeAtualizada != null)
					HandlerQuantidadeAtualizada(this, new EventArgs());
			}
		}

		/// <summary>
		/// This is a public delegate field, not an event, so any caller can overwrite it or invoke
		/// it directly.
		/// </summary>
		public EventHandler HandlerQuantidadeAtualizada;

		public int QtdNotificacao { get; set; }

		public bool NotificacaoSaida { get; set; }

		#endregion

		public bool MarcadoExclusao { get; set; }

		public bool IsNew { get; set; }

        public int QuantidadeCompra { get; set; }

        public decimal TotalPrecoCompra { get; set; }

        public bool EntradaUtilizada { get; set; }
        public bool SaidaUtilizada { get; set; }

        public bool UsadoNaVenda { get; set; }   

		#region IDataErrorInfo Members

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            // Null here means no object-level error is ever reported. Errors surface only per
            // property through the indexer.
            get{ return null; }
        }

		#endregion

        public override String GetValidationError(String propertyName)
        {
            // A null error means the property passed. Every branch's result goes through
            // MensagemErroFormatada, including null.
            String error = null;
            switch (propertyName)
            {
                case "DataFabricacao":
					// The cross-date check runs only after the field-level date check returns
					// null, so a format error takes precedence.
					error = Validadores.ValidaCampoData(this.DataFabricacao);
					if (error == null)
						error = this.DataValidade < DataFabricacao ? "Data de fabricação deve ser menor que a data de validade." : null;
					break;
				case "DataValidade":
					// Both date cases apply the same ordering check, so editing either date
					// re-evaluates the pair.
					error = Validadores.ValidaCampoData(this.DataValidade);
					if (error == null)
						error = this.DataValidade < DataFabricacao ? "Data de fabricação deve ser menor que a data de validade." : null;
					break;
				case "DataEntradaSaida":
					// A null DataEntradaSaida is replaced by default(DateTime) before validation,
					// so a missing date is checked as that minimum value.
					error = Validadores.ValidaCampoData(this.DataEntradaSaida.GetValueOrDefault());
					break;
                case "QtdUnidade":
					error = Validadores.ValorMaiorQueZeroValido(this.QtdUnidade);
                    break;
                // Names that only break leave error null and are accepted without any check.
                case "QtdInformada":
                    break;
                case "PrecoCusto":
                    error = Validadores.ValorValido(this.PrecoCusto);
                    break;
                case "DescontoPrecoCusto":
                    error = Validadores.ValorValido(this.DescontoPrecoCusto);
                    break;
                case "TotalPrecoCusto":
                    error = Validadores.ValorValido(this.TotalPrecoCusto);
                    break;
				case "Pmc":
                case "OrigemDados":
                    break;
                case "Lote":
                    break;
                case "TipoRegistro":
                    // The enum is validated through its ToString text: the member name, or the
                    // number if the value is undefined.
                    error = Validadores.ValidaCampoStringTamanhoMinimo(this.TipoRegistro.ToString());
                    break;
                case "UnidadeComercialFk":
                    break;
                case "ProdutoFk":
					error = Validadores.Objeto(this.ProdutoFk);
                    break;
                case "DrogariaId":
					error = Validadores.Objeto(this.DrogariaId);
                    break;
                case "FornecedorFk":
					// A supplier is required only for ENTRADA records. For other register types
					// FornecedorFk stays unchecked.
					if (this.TipoRegistro == TipoRegistroEnum.ENTRADA)
						error = Validadores.Objeto(this.FornecedorFk);
                    break;
                case "InfoNotaFiscal":
                    break;
                case "Historico":
                    break;
                default:
                    // Unknown property names are silently accepted unless the ShowDataError
                    // setting reads exactly "true". Even then, Debug.Fail acts only in builds with
                    // DEBUG defined.
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }
	}
}
