using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{

	/// <summary>
	/// IsReference keeps object identity in the data contract. A shared or self-referencing
	/// instance, such as through CupomTrocaFk, is written once and referenced afterwards.
	/// </summary>
	[KnownType(typeof (CupomFiscal))]
	[DataContract(IsReference = true)]
	public class CupomFiscal : Entidade, IDataErrorInfo
	{
		private string _produtosVendaGrid;
		/// <summary>
		/// These are plain delegate fields, not events. They are invoked by TrocarCpf,
		/// CancelaPreVenda and DetalhesNfce, and they may stay null.
		/// </summary>
		public EventHandler HandlerTrocarCpf;
		public EventHandler HandlerCancelaPreVenda;
		public EventHandler HandlerDetalhesNfce;
		/// <summary>
		/// DataContractSerializer does not run field initializers. A deserialized cupom can
		/// therefore have null lists, which is why the grid properties check for null.
		/// </summary>
		private IList<ItemCupomFiscal> _itensCupomFiscal = new BindingList<ItemCupomFiscal>();
		public bool IsPreVendaConferida;
		private IList<CupomVale> _valesCompra = new BindingList<CupomVale>();
		/// <summary>
		/// The default width is 85 until BotaoTrocarCpfWidth is set.
		/// </summary>
		private int _botaoTrocarCpfWidth = 85;

		/// <summary>
		/// Construtor CupomFiscal sem parametros - modelo padrao CUPOM FISCAL
		/// </summary>
		public CupomFiscal()
		{
			// The parameterless constructor always picks the CupomFiscal model; only
			// CupomFiscal(true) selects NFCe.
			ModeloCupom = ModeloCupomEnum.CupomFiscal;
		}

		/// <summary>
		/// Construtor que recebe um bool, o bool indica se vai ser NFCe ou SAT
		/// </summary>
		/// <param name="isNfce"></param>
		public CupomFiscal(bool isNfce)
		{
			if (isNfce) ModeloCupom = ModeloCupomEnum.Nfce;
			else ModeloCupom = ModeloCupomEnum.CupomFiscal;
		}
        
        [DataMember]
		public DateTime DataHoraCupom { get; set; }

		[DataMember]
		public int Coo { get; set; }

		[DataMember]
		public int Ccf { get; set; }

		[DataMember]
		public int Gnf { get; set; }

		/// <summary>
		/// Valor dos produtos = Soma do (preco unitario x quantidade de cada item do cupom)
		/// </summary>
		[DataMember]
		[Validavel]
		public decimal ValorProdutos { get; set; }

		[DataMember]
		public decimal Desconto { get; set; }

		[DataMember]
		public decimal Acrescimo { get; set; }

		[DataMember]
		public decimal Convenio { get; set; }

		[DataMember]
		public decimal ValorPago { get; set; }

		[DataMember]
		public decimal ValorTroco { get; set; }

		[DataMember]
		public decimal ValorCartaoPrevenda { get; set; }

		[DataMember]
		public decimal ValorPosPrevenda { get; set; }

		[DataMember]
		public decimal ValorPixPrevenda { get; set; }
        
		[DataMember]
		public decimal ValorF3 { get; set; }

		[DataMember]
		public int Terminal { get; set; }

		[DataMember]
		public String Cancelado { get; set; }

		[DataMember]
		[Validavel]
		public String NomeCliente { get; set; }

		[DataMember]
		public String EnderecoCliente { get; set; }

		[DataMember]
		public String CidadeCliente { get; set; }

		[DataMember]
		public String UfCliente { get; set; }

		[DataMember]
		public String CepCliente { get; set; }

		[DataMember]
		[Validavel]
		public String CnpjCpf { get; set; }

		[DataMember]
		public String InscRgCliente { get; set; }

		[DataMember]
		public String PreVenda { get; set; }

		[DataMember]
		public int DrogariaId { get; set; }

		[DataMember]
		public Cliente ClienteFk { get; set; }

		[DataMember]
		public CupomFiscal CupomTrocaFk { get; set; }

		[DataMember]
		public decimal DiferencaTroca { get; set; }

		/// <summary>
		/// Usada em políticas de convênio
		/// </summary>
		[DataMember]
		public string NomeDependenteSelecionado { get; set; }

		[DataMember]
		public TipoVendaEnum TipoVenda { get; set; }

		[DataMember]
		public Funcionario FuncionarioFk { get; set; }

		[DataMember]
		public int FuncionarioCancelamentoId { get; set; }

		[DataMember]
		public ModeloCupomEnum ModeloCupom { get; set; }

		/// <summary>
		/// Essa propriedade é utilizada quando o sistema é para trabalhar somente com NFCe e gerar apenas cupom do tipo NFCe sem valor
		/// </summary>
		[DataMember]
		public Boolean SemValor { get; set; }

		[DataMember]
		public string ChaveNfce { get; set; }

		[DataMember]
		public string NumRecebimentoNfce { get; set; }

		[DataMember]
		public int CodigoRetornoNfce { get; set; }

		[DataMember]
		public string MensagemRetornoNfce { get; set; }

		[DataMember]
		public string DescricaoTipoPagamento { get; set; }

		[DataMember]
		public string TipoEmissao { get; set; }

		[DataMember]
		public decimal ValorTributos { get; set; }
        [DataMember]
        public string NumeroProtocolo { get; set; }

		[DataMember]
		public string JustificativaCancelamento { get; set; }

		[DataMember]
		public DateTime? DataRecebimentoLote { get; set; }

        [DataMember]
        public bool FinalizouNfceSemInternet{ get; set; }

        [DataMember]
        public bool CanceladoPeloUsuarioComJustificativa { get; set; }

        [DataMember]
        public bool VendaComProblemaResolvida { get; set; }

        [DataMember]
	    public bool UsuarioNaoSelecionouDependente { get; set; }

        [DataMember]
	    public string NumeroIdentificacaoPos { get; set; }

        [DataMember]
	    public bool UsoContinuoVendaPrazo { get; set; }

        [DataMember]
	    public int DiasUsoContinuo { get; set; }

        [DataMember]
	    public bool ClienteNaoVaiComprar { get; set; }

        [DataMember]
	    public bool PosCredito { get; set; }

        [DataMember]
	    public int ParcelasCredito { get; set; }

        [DataMember]
	    public int ParcelasVendaPrazo { get; set; }

        [DataMember]
	    public decimal ValorEntradaPrazo { get; set; }

        [DataMember]
	    public MeioPagamentoEnum MeioPagamentoEntradaVendaPrazo { get; set; }

        [DataMember]
	    public bool NaoFinalizaPrevendaAutomaticamente { get; set; }

        [DataMember]
	    public bool InformouNaoImprimirComprovantePreVenda { get; set; }

        [DataMember]
	    public bool SelecionouVendaAnteriorFp { get; set; }

        [DataMember]
	    public bool AplicaDescontoDoClienteDoTerminal { get; set; }

        [DataMember]
	    public bool FezDevolucao { get; set; }

        [DataMember]
	    public string NumeroSessaoSat { get; set; }

        [DataMember]
	    public string OrdemAplicDescontoAcresc { get; set; }

        /// <summary>
        /// Recupera o valor total do desconto do cupom.
        /// Acontece um cálculo porque em algumas situações o desconto que esta na propriedade Desconto estar totalizando mais do que você esta recebendo
        /// Geralmente no caso de haver desconto de funcionario ou pbm
        /// Usado na janela do histórico de operações diárias
        /// </summary>
		public decimal ValorDescontoGrid
		{
			get
			{
				// If the discounted item total exceeds ValorProdutos - Desconto, Desconto is
				// returned as is. For example, ValorProdutos 100, Desconto 10 and items summing to
				// 95 give 95 > 90, so the result is 10.
				if (ItensCupomFiscal != null
				    && ItensCupomFiscal.Sum(i => i.PrecoComDesconto*i.Quantidade) > ValorProdutos - Desconto)
					return
						Desconto;
				// Otherwise the discount is ValorProdutos minus the discounted item total. Items
				// summing to 85 against ValorProdutos 100 give 15.
				if (ItensCupomFiscal != null && ItensCupomFiscal.Any()) {
					var valorproduto = ItensCupomFiscal.Sum(i => i.PrecoComDesconto*i.Quantidade);
					var totalDescontoProduto = ValorProdutos - valorproduto;
					return totalDescontoProduto;
				}
				// With null or empty items, the stored Desconto is used.
				return Desconto;
			}
		}

        /// <summary>
        /// Recupera o valor total da venda.
        /// Acontece um cálculo porque em algumas situações o desconto que esta na propriedade Desconto estar totalizando mais do que você esta recebendo
        /// Geralmente no caso de haver desconto de funcionario ou PBM
        /// Usado na janela do histórico de operações diárias
        /// </summary>
		public decimal ValorVendaGrid
		{
			get
			{
				// Accumulates DiferencaF3 plus DiferencaF4 over every item.
				decimal diferenca = 0;
				if (ItensCupomFiscal != null)
				{
					ItensCupomFiscal.ToList().ForEach(i => { diferenca += i.DiferencaF3; });
					ItensCupomFiscal.ToList().ForEach(i => { diferenca += i.DiferencaF4; });
				}

				decimal valorGrid = 0;
				// This branch applies only when no item carries an F3 or F4 difference.
				// ValorProdutos 100, Desconto 10 and items summing to 95 give 90.
				if (ItensCupomFiscal != null
					&& ItensCupomFiscal.Sum(i => i.PrecoComDesconto * i.Quantidade) > ValorProdutos - Desconto
					&& diferenca == 0)
				{
					valorGrid = ValorProdutos - Desconto;
				}
				else if (ItensCupomFiscal != null
					&& ItensCupomFiscal.Any()
					&& ItensCupomFiscal.Any(i => !String.IsNullOrEmpty(i.NumeroAutorizacao)))
				{
					// When any item has a NumeroAutorizacao, each item's ValorSubsidioFp is added
					// on top of its discounted total.
					valorGrid = ItensCupomFiscal.Sum(i => i.PrecoComDesconto * i.Quantidade + i.ValorSubsidioFp);
				}
				else if (ItensCupomFiscal != null && ItensCupomFiscal.Any())
				{
					// Otherwise the F3/F4 difference is subtracted. Items summing to 80 with
					// diferenca 5 give 75. With no items at all, ValorProdutos is returned next
					// without Acrescimo.
					valorGrid = ItensCupomFiscal.Sum(i => i.PrecoComDesconto * i.Quantidade) - diferenca;
				}
				else
					return ValorProdutos;
				// Only a positive Acrescimo is added; zero or negative leaves the total unchanged.
				if (Acrescimo > 0)
				{
					valorGrid += Acrescimo;
				}
				return valorGrid;
			}
		}

        /// <summary>
        /// Chama o evento que troca o CPF
        /// Usado na janela do histórico de operações diárias
        /// </summary>
		public void TrocarCpf()
		{
			// With no handler assigned, the call does nothing.
			if (HandlerTrocarCpf != null)
				HandlerTrocarCpf(this, new EventArgs());
		}

        /// <summary>
        /// Chama o evento que cancela uma pré-venda
        /// Usado na janela do histórico de operações diárias
        /// </summary>
		public void CancelaPreVenda()
		{
			if (HandlerCancelaPreVenda != null)
				HandlerCancelaPreVenda(this, new EventArgs());
		}
        public decimal DescontoPreVendaGrid { get; set; }

		/// <summary>
		/// Chama o evento que exibe os detalhes da NFCe
		/// Usado na janela do histórico de operações diárias
		/// </summary>
		public void DetalhesNfce()
		{
			if (HandlerDetalhesNfce != null)
				HandlerDetalhesNfce(this, new EventArgs());
		}

        /// <summary>
        /// Recupera a descrição dos produtos do cupom
        /// Usado na janela do histórico de operações diárias
        /// </summary>
		public string ProdutosVendaGrid
		{
			get
			{
				if (ItensCupomFiscal != null
					&& ItensCupomFiscal.Any())
				{
					// Each description is cut to 30 characters and followed by ';'. "Dipirona" and
					// "Soro" become "Dipirona;Soro" before ToTitleCase. Every item needs a
					// non-null DescricaoItem here.
					var produtosVenda = ItensCupomFiscal.Select(i => i.DescricaoItem.Length > 30 ? i.DescricaoItem.Substring(0, 30) + ";" : i.DescricaoItem + ";").ToList();
					if (produtosVenda.Any())
					{
						// Strips the separator from the last entry so the text does not end with
						// ';'.
						var ultimo = produtosVenda.Last();
						ultimo = ultimo.Replace(";", "");
						produtosVenda[produtosVenda.Count - 1] = ultimo;
					}
					return String.Concat(produtosVenda).ToTitleCase();
				}
				return "";
			}
			set { _produtosVendaGrid= value; }
		}

		/// <summary>
		/// Controla a largura do botão trocar cpf
		/// Usado na janela do histórico de operações diárias
		/// </summary>
		public int BotaoTrocarCpfWidth
		{
			get { return _botaoTrocarCpfWidth; }
			set { _botaoTrocarCpfWidth = value; }
		}

		#region PropriedadesDePersistencia
		[DataMember]
		public virtual IList<ItemCupomFiscal> ItensCupomFiscal
		{
			get { return _itensCupomFiscal; }
			set 
			{ 
				_itensCupomFiscal = value; 
				// Raised only when the list itself is replaced; changes inside the list are not
				// reported through this property.
				RaisePropertyChanged("ItensCupomFiscal");
			}
		}

		[DataMember]
		public virtual IList<CupomVale> ValesCompra
		{
			get { return _valesCompra; }
			set 
			{ 
				_valesCompra = value; 
				RaisePropertyChanged("ValesCompra");
			}
		}

		[DataMember]
		public string NumeroCupom { get; set; }

		[DataMember]
		public string NumeroLote { get; set; }

		/// <summary>
		/// XmlNfce and InfAdic travel in the data contract but are left out of JSON output.
		/// </summary>
		[DataMember]
		[JsonIgnore]
		public string XmlNfce { get; set; }

		[DataMember]
		[JsonIgnore]
		public string InfAdic { get; set; }

		[DataMember]
		public int PrintButtonWidth { get; set; }

		/// <summary>
		/// Usado apenas na grid de AcompanharVendas
		/// </summary>
		public String NomeCaixaGrid { get; set; }

		public string FormaPagamento { get; set; }

		#endregion
		
		/// <summary>
		/// Recupera a imagem de Status que vai ser mostrada em cada operação
		/// </summary>
		public string StatusImageSource
		{
			get
			{
				// Negative codes are local states, and positive ones are SEFAZ status codes. 103,
				// 105, 135 and -111 all share the processing icon.
				switch (CodigoRetornoNfce)
				{
					case -111://Aguardo
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-em-processamento.png";
					case -20:
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/waiting.png";
					case -1://Offline
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-offline.png";

					case 104://Processada
					case 128://Processada
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-processada.png";
					case 101://Cancelada
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-cancelada.png";
					case 217://Rejeitada
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-rejeitada.png";
					case 103://Lote Recebido
					case 105://Lote em processamento
					case 135://Lote Recebido com sucesso
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-em-processamento.png";
					case 100://Autorizado o uso da NF-e
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-autorizada.png";

					default://Erro desconhecido
						// This relies on the numeric order of TipoVendaEnum. Any value at or above
						// AVISTA_NFCeOffline with code 0 shows a blank image, so reordering the
						// enum changes which sales get it.
						if (TipoVenda >= TipoVendaEnum.AVISTA_NFCeOffline && CodigoRetornoNfce == 0)
							return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
						return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-rejeitada.png";
				}
			}
		}

		public string SistemFechouSource
		{
			get { return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png"; }
		}

		#region DadosFP
		[DataMember]
		public String Crm { get; set; }

		[DataMember]
		public String UfMedico { get; set; }

		[DataMember]
		public DateTime DataEmisReceita { get; set; }

		[DataMember]
		public string MensagemRetornoAutorizaFp { get; set; }

		[DataMember]
		public DadosTransacaoFarmaciaPopular DadosTransacaoFp { get; set; }
		#endregion

        #region IDataErrorInfo Members

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

	    public virtual bool IsValid
	    {
	        // Valid means every property returns exactly "". GetValidationError turns null into ""
	        // so this comparison holds.
	        get { return ValidatedProperties.All(p => GetValidationError(p) == ""); }
	    }

	    private List<string> ValidatedProperties
	    {
	        get
	        {
	            // Rebuilt by reflection on every read of IsValid. It lists the DataMember
	            // properties marked [Validavel] for the runtime type.
	            ClasseGenericaFactory classeGenericaFactory = new ClasseGenericaFactory();
	            var pdc = (PropertyDescriptorCollection) classeGenericaFactory.InvocarMetodoClasseGenerica(GetType().FullName,
	                                                                                                       typeof (
	                                                                                                           ClasseGenericaReflection
	                                                                                                           <>).FullName,
	                                                                                                       "GetPropertyDescriptors", null);
	            return AttributesRetrieve.GetDataMemberAttributes(pdc, TipoAtributoEnum.Validavel);
	        }
	    }
        #endregion


        /// <summary>
        /// Método que realiza a validação quando colunas de propriedades que possuem o atributo [Validavel]
        /// </summary>
        /// <param name="propertyName">Nome da propriedade</param>
        /// <returns>string No caso de validado ela retorna "" e no caso de não validado ela retorna uma messagem</returns>
	    private string GetValidationError(string propertyName)
	    {
	        // Unlike the other entities, this check is private and not an override. Success is ""
	        // rather than null, and names without a case also return "".
	        string error = "";
	        Validadores validadores = new Validadores("Erro!");

            switch (propertyName)
            {
                case "NomeCliente":
                    error = validadores.ValidaCampoStringVazio(this.NomeCliente);
                    break;
                case "ValorProdutos":
                    error = validadores.ValorValido(this.ValorProdutos);
                    break;
                case "CnpjCpf":
                    error = validadores.ValidaCpfCnpj(this.CnpjCpf);
                    break;
                default:
                    break;
            }
	        // A null from a validator counts as success.
	        return error ?? "";
	    }
	}

}
