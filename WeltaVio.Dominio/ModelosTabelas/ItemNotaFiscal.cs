/*
 * Holds one line item of a fiscal note: serialized product, tax and total fields plus grid-facing
 * properties that recompute totals and ICMS bases when edited. Editing quantity, price, other
 * expenses or freight through the *Grid setters writes back into the serialized fields
 * (QuantidadeComercial, ValorUnitarioComercial, ValorTotalProduto, IcmsValorBc, IcmsValorBcSt) and
 * then invokes public delegate fields so owning code can react. Several getters derive their value
 * from the attached product or lot list and overwrite their backing field on each read, so a value
 * set directly is replaced while that source exists. Lotes is the shared state behind LotesGrid,
 * DataValidadeGrid and PmcGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract, KnownType(typeof(ItemNotaFiscal))]
    public class ItemNotaFiscal : Entidade
    {
        private decimal _valorDescontoUnitario;
        private decimal _valorIcmsStUnitario;
        private decimal _icmsValorBc;
        private decimal _icmsPercentual;
        private int _cProd;
        private string _lotesGrid;
        private bool _isQtdePrecoEnabled;
        /// <summary>
        /// Public delegate fields rather than events: they are raised by null-checked direct
        /// invocation, and any code holding the item can replace or invoke them.
        /// </summary>
        public EventHandler HandlerQuantidadeAtualizada;
        public EventHandler HandlerDiminuiConferido;
        public EventHandler HandlerAumentaConferido;
        private int _quantidadePorCaixa;
        public EventHandler HandlerPrecoAtualizado;
        private decimal _pmcGrid;
        private decimal _tamanhoCampoPrecoFabrica;
        private decimal _precoFabricaGrid;
        private decimal _valorOutrasDespesasGrid;
        private decimal _valorFreteGrid;
        private int _qtdeEntrada;
        private bool _sngpc;
        private string _sngpcGrid;
        private int _marcarWidth;
        private int _desmarcarWidth;
        private bool _marcado;
        public EventHandler HandlerQuantidadePorCaixaAtualizada;
        private int _qtdePorCaixaParaEntrada;
        public EventHandler ItemPrecoAlterado;
        public EventHandler<EventArgsQuantidadeCaixa> ItemQtdePorCaixaAlterada;
        public EventHandler ItemVinculado;
        public EventHandler ItemDesvinculado;
        private IList<LoteItemNotaFiscal> _lotes = new System.ComponentModel.BindingList<LoteItemNotaFiscal>();
        /// <summary>
        /// Fallback validity date that DataValidadeGrid returns while there are no lots.
        /// </summary>
        private DateTime _dataValidadeGrid = new DateTime(2001, 1, 1);
        /// <summary>
        /// All five image URI fields start at the same default image, and their setters raise no
        /// PropertyChanged, so a bound view is not told when they change.
        /// </summary>
        private string _pendenteImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
        private string _mudouPrecoImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
        private string _semEstoqueMinimoImgSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
        private string _relacoesImgSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
        private string _entradaEstoqueVerificada = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";

        public ItemNotaFiscal()
        {
            // Goes through the Lotes setter, so the BindingList from the field initializer is
            // replaced by a List and PropertyChanged for Lotes is raised.
            Lotes = new List<LoteItemNotaFiscal>();
        }

        [DataMember]
        public string CodigoProduto { get; set; } 
        [DataMember]
        public string Ean13 { get; set; } 
        [DataMember]
        public string DescricaoItem { get; set; } 
        [DataMember]
        public string Ncm { get; set; } 
        [DataMember]
        public string Cest { get; set; } 
        [DataMember]
        public int QuantidadeComercial { get; set; } 
        [DataMember]
        public decimal ValorUnitarioComercial { get; set; } 
        [DataMember]
        public decimal ValorTotalProduto { get; set; } 
        [DataMember]
        public string EanUnidadeTributavel { get; set; } 
        [DataMember]
        public int QuantidadeTributavel { get; set; } 
        [DataMember]
        public decimal ValorUnitarioTributavel { get; set; } 
        [DataMember]
        public decimal ValorDesconto { get; set; }

        /// <summary>
        /// Not marked DataMember, so this value is not part of the serialized contract, unlike
        /// ValorDesconto.
        /// </summary>
        public decimal ValorDescontoUnitario
        {
            get { return _valorDescontoUnitario; }
            set { _valorDescontoUnitario = value; }
        }

        public decimal ValorIcmsStUnitario
        {
            get { return _valorIcmsStUnitario; }
            set { _valorIcmsStUnitario = value; }
        }

        [DataMember]
        public decimal ValorOutros { get; set; } 
        [DataMember]
        public decimal ValorSeguro { get; set; } 
        [DataMember]
        public decimal ValorFrete { get; set; } 
        [DataMember]
        public int IndicadorTotal { get; set; } 
        [DataMember]
        public string PedidoCompra { get; set; } 
        [DataMember]
        public string ItemPedidoCompra { get; set; } 
        [DataMember]
        public string NumeroFci { get; set; } 
        [DataMember]
        public DateTime DataFabricacao { get; set; } 
        [DataMember]
        public DateTime DataValidade { get; set; } 
        [DataMember]
        public decimal Pmc { get; set; } 
        [DataMember]
        public string Lote { get; set; } 
        [DataMember]
        public int Quantidade { get; set; } 
        [DataMember]
        public int IcmsOrigem { get; set; } 
        [DataMember]
        public int IcmsCst { get; set; } 
        [DataMember]
        public int IcmsModBaseCalculo { get; set; } 
        [DataMember]
        public decimal IcmsPercRedBc { get; set; }

        [DataMember]
        public decimal IcmsValorBc
        {
            get { return _icmsValorBc; }
            set { _icmsValorBc = value; }
        }

        [DataMember]
        public decimal IcmsPercentual
        {
            get { return _icmsPercentual; }
            set
            {
                // Setting the ICMS rate also copies it into IcmsPercentualSt, so a distinct ST
                // rate must be assigned after this; AliquotaGrid writes through here too.
                _icmsPercentual = value;
                IcmsPercentualSt = value;
            }
        }

        public bool MudouIcmsValorManualmente { get; set; }

        [DataMember]
        public decimal IcmsValor { get; set; }

        [DataMember]
        public int IcmsModBaseCalculoSt { get; set; }
        
        [DataMember]
        public decimal IcmsPercMargemValorAdicSt { get; set; }
        
        [DataMember]
        public decimal IcmsPercRedBcSt2 { get; set; }
        
        [DataMember]
        public decimal IcmsValorBcSt { get; set; }
        
        [DataMember]
        public decimal IcmsValorBcDesonerado { get; set; }
        
        [DataMember]
        public decimal IcmsPercentualSt { get; set; }
        
        [DataMember]
        public decimal IcmsMvaSt { get; set; }
        
        [DataMember]
        public decimal IcmsValorSt { get; set; }
        
        [DataMember]
        public string UfSt { get; set; }
        
        [DataMember]
        public decimal IcmsPercentualBc { get; set; }
        
        [DataMember]
        public decimal IcmsValorBcStRet { get; set; }
        
        [DataMember]
        public decimal ValorIcmsStRet { get; set; }
        
        [DataMember]
        public int MotivoDesoneracaoIcms { get; set; }
        
        [DataMember]
        public decimal ValorBcSt { get; set; }
        
        [DataMember]
        public decimal ValorIcmsSt { get; set; }
        
        [DataMember]
        public int Csosn { get; set; }
        
        [DataMember]
        public decimal PercentualCreditoSimplesNacional { get; set; }
        
        [DataMember]
        public decimal ValorCreditoIcmsSimplesNacional { get; set; }
        
        [DataMember]
        public int PisCst { get; set; }
        
        [DataMember]
        public decimal PisValorBc { get; set; }
        
        [DataMember]
        public decimal PisPercentual { get; set; }
        
        [DataMember]
        public decimal PisValor { get; set; }
        
        [DataMember]
        public decimal PisQuantidadeBc { get; set; }
        
        [DataMember]
        public decimal PisValorAliquota { get; set; }
        
        [DataMember]
        public int CofinsCst { get; set; }
        
        [DataMember]
        public decimal CofinsValorBc { get; set; }
        
        [DataMember]
        public decimal CofinsPercentual { get; set; }
        
        [DataMember]
        public decimal CofinsValor { get; set; }
        
        [DataMember]
        public decimal CofinsQuantidadeBc { get; set; }
        
        [DataMember]
        public decimal CofinsValorAliquota { get; set; }

        [DataMember]
        public Produto ProdutoFk { get; set; } 
        [DataMember]
        public UnidadeComercial UnidadeComercialFk { get; set; }
        [DataMember]
        public Cfop CfopFk { get; set; }
        
        [DataMember, Atributos.RequiredForAlias, Atributos.ModeloSerializavel]
        public NotaFiscal NotaFiscalFk { get; set; }
        
        [DataMember]
        public string RegistroMs { get; set; }

        [DataMember]
        public bool SemEstoqueMinimo { get; set; }

        public int CProd
        {
            get { return _cProd; }
            set { _cProd = value; }
        }

        [DataMember]
        public virtual IList<LoteItemNotaFiscal> Lotes
        {
            get { return _lotes; }
            set
            {
                // Replaces the list reference and notifies bindings; adding or removing lots
                // inside the list is not announced here.
                _lotes = value;
                RaisePropertyChanged("Lotes");
            }
        }

        [DataMember]
        public string LotesGrid
        {
            get
            {
                if (Lotes != null && Lotes.Any())
                {
                    string result = "";
                    // Example: lots with codes "A" and "B" build "A; B; ", which the next line
                    // trims to "A; B".
                    Lotes.ToList().ForEach(l => result += l.Lote + "; ");
                    if (result.EndsWith("; ")) result = result.Substring(0, result.Length - 2);
                    // The joined text is cached, so once the lots are gone the getter returns the
                    // last cached or assigned value.
                    _lotesGrid = result;
                }
                return _lotesGrid;
            }
            set
            {
                _lotesGrid = value;
            }
        }

        public DateTime DataValidadeGrid
        {
            get
            {
                // With lots present the first lot's validity wins and the stored value, including
                // one just set, is ignored.
                if (Lotes.Any())
                {
                    return Lotes[0].DataValidade;
                }
                else return _dataValidadeGrid;
            }
            set
            {
                _dataValidadeGrid = value;
                RaisePropertyChanged("DataValidadeGrid");
            }
        }

        public bool Pendente { get; set; }

        public bool IsPrecoEnabled { get; set; }

        public bool IsQtdePrecoEnabled
        {
            // Reads only Pendente, inverted; the assigned value goes to the field and does not
            // affect this getter.
            get { return !Pendente; }
            set
            {
                _isQtdePrecoEnabled = value;
            }
        }

        public int CfopGrid { get; set; }
        public int QuantidadeGrid
        {
            get { return QuantidadeComercial; }
            set
            {
                QuantidadeComercial = value;

                // The total uses the return value when it is positive, otherwise PmcGrid, never
                // the unit price.
                if (ValorProdutoDevolucao > 0)
                {
                    // Example: quantity 3 with ValorProdutoDevolucao 4 gives TotalGrid 12; with no
                    // return value and PmcGrid 12.50 it gives 37.50.
                    TotalGrid = value*ValorProdutoDevolucao;
                }
                else
                {

                    if (Lotes.Any())
                    {
                        TotalGrid = value*PmcGrid;
                    }
                    else TotalGrid = value*PmcGrid;
                }
               
                // ICMS bases use the unit price, not PmcGrid: price 10, quantity 3, other expenses
                // 2 and freight 1 give 33 for both bases.
                IcmsBcGrid = PrecoGrid*value + ValorOutrasDespesasGrid + ValorFreteGrid;
                IcmsBcStGrid = PrecoGrid*value + ValorOutrasDespesasGrid + ValorFreteGrid;

                // Raised after all recalculations, so handlers read the updated total and bases.
                if (HandlerQuantidadeAtualizada != null) HandlerQuantidadeAtualizada(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same total calculation as the QuantidadeGrid setter but leaves both ICMS bases
        /// untouched; it still raises HandlerQuantidadeAtualizada.
        /// </summary>
        public void SetQuantidadeGrid(int qtde)
        {
            QuantidadeComercial = qtde;

            if (ValorProdutoDevolucao > 0)
            {
                TotalGrid = qtde * ValorProdutoDevolucao;
            }
            else
            {

                if (Lotes.Any())
                {
                    TotalGrid = qtde*PmcGrid;
                }
                else TotalGrid = qtde*PmcGrid;
            }

            if (HandlerQuantidadeAtualizada != null) HandlerQuantidadeAtualizada(this, new EventArgs());
        }

        public int QuantidadeConferida { get; set; }

        public string Conferido
        {
            get
            {
                // Shows the check image only on exact equality, which also holds when both counts
                // are zero.
                if (QtdeQueVaiEntrarNoEstoque == QuantidadeConferida) return "pack://application:,,,/WeltaVio.Sistema;component/Images/checked-green.png";
                else
                {
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
            }
        }

        public void DiminuiConferido()
        {
            // Only raises the event; QuantidadeConferida is not changed here, so any count change
            // has to come from the handler.
            if (HandlerDiminuiConferido != null) HandlerDiminuiConferido(this, new EventArgs());
        }

        public void AumentaConferido()
        {
            if (HandlerAumentaConferido != null) HandlerAumentaConferido(this, new EventArgs());
        }

        public int CaretIndexQuantidade { get; set; }

        public int QuantidadePorCaixa
        {
            get
            {
                // With a product, takes QtdUnidade from its first DadosProdutos entry and keeps
                // the previous value if there is none; without a product the value is forced to 1.
                if (ProdutoFk != null)
                {
                    var dadosProduto = ProdutoFk.DadosProdutos.FirstOrDefault();
                    if (dadosProduto != null)
                        _quantidadePorCaixa = dadosProduto.QtdUnidade;
                }
                else _quantidadePorCaixa = 1;
                return _quantidadePorCaixa;
            }
            // A value set here survives the next read only when a product exists that has no
            // DadosProdutos entry.
            set { _quantidadePorCaixa = value; }
        }

        public decimal PrecoGrid
        {
            get { return ValorUnitarioComercial; }
            set
            {
                // Caps the price at Pmc when Pmc is positive: Pmc 20 and an entered 25 store 20;
                // Pmc 0 means no cap.
                if(value>Pmc && Pmc>0) value = Pmc;

                ValorUnitarioComercial = value;
                
                // A positive return value caps the price again, and the total becomes return value
                // times quantity whatever price was entered: return value 15 and quantity 2 give
                // 30.
                if (ValorProdutoDevolucao > 0)
                {
                    if (value > ValorProdutoDevolucao)
                    {
                        value = ValorProdutoDevolucao;
                        ValorUnitarioComercial = value;
                    }

                    TotalGrid = ValorProdutoDevolucao*QuantidadeComercial;
                }
                else
                {
                    TotalGrid = value*QuantidadeComercial;
                }

                // Bases use the capped price; QuantidadeGrid only reads QuantidadeComercial here,
                // so no quantity recalculation runs.
                IcmsBcGrid = value*QuantidadeGrid + ValorOutrasDespesasGrid + ValorFreteGrid;
                IcmsBcStGrid = value*QuantidadeGrid + ValorOutrasDespesasGrid + ValorFreteGrid;
                
                if (HandlerPrecoAtualizado != null) HandlerPrecoAtualizado(this, new EventArgs());
            }
        }

        public decimal ValorProdutoDevolucao { get; set; }

        /// <summary>
        /// Grid alias over IcmsValorBc that adds PropertyChanged; writing IcmsValorBc directly
        /// notifies nothing, and the same holds for IcmsBcStGrid and TotalGrid.
        /// </summary>
        public decimal IcmsBcGrid
        {
            get { return IcmsValorBc; }
            set
            {
                IcmsValorBc = value;
                RaisePropertyChanged("IcmsBcGrid");
            }
        }

        public decimal IcmsBcStGrid
        {
            get {  return IcmsValorBcSt; }
            set
            {
                IcmsValorBcSt = value;
                RaisePropertyChanged("IcmsBcStGrid");
            }
        }

        public decimal AliquotaGrid
        {
            get { return IcmsPercentual; }
            set
            {
                // Goes through IcmsPercentual, so the ST rate is overwritten as well.
                IcmsPercentual = value;
                RaisePropertyChanged("AliquotaGrid");
            }
        }

        public decimal PmcGrid
        {
            // Priority is the item's Pmc, then the first lot's Pmc, then the unit price; each read
            // overwrites the backing field, so a value given to the setter is never returned.
            get
            {
                if (Pmc > 0) _pmcGrid = Pmc;
                else if (Lotes.Any() && Lotes.First().Pmc>0)
                {
                    // Example: item Pmc 0 and first lot Pmc 9.90 give 9.90; if that lot's Pmc is
                    // also 0 the unit price is used.
                    _pmcGrid = Lotes.First().Pmc;
                }
                else
                {
                    _pmcGrid = ValorUnitarioComercial;
                }
                return _pmcGrid;
            }
            set { _pmcGrid = value; }
        }

        [DataMember]
        public decimal TamanhoCampoPrecoFabrica
        {
            get { return _tamanhoCampoPrecoFabrica; }
            set
            {
                _tamanhoCampoPrecoFabrica = value;
                RaisePropertyChanged("TamanhoCampoPrecoFabrica");
            }
        }

        public decimal PrecoFabricaGrid
        {
            get { return _precoFabricaGrid; }
            set
            {
                _precoFabricaGrid = value;
            }
        }

        public decimal TotalGrid
        {
            get { return ValorTotalProduto; }
            set
            {
                ValorTotalProduto = value;
                RaisePropertyChanged("TotalGrid");
            }
        }

        public decimal ValorOutrasDespesasGrid
        {
            get { return _valorOutrasDespesasGrid; }
            set
            {
                _valorOutrasDespesasGrid = value;
                // Each change recomputes both ICMS bases and raises HandlerPrecoAtualizado through
                // SetIcms.
                SetIcms();
            }
        }

        public decimal ValorFreteGrid
        {
            get { return _valorFreteGrid; }
            set
            {
                _valorFreteGrid = value;
                SetIcms();
            }
        }

        /// <summary>
        /// Stores other expenses without recomputing ICMS bases or raising HandlerPrecoAtualizado;
        /// only the bound property is notified.
        /// </summary>
        public void SetValorOutrasDespesas(decimal valor)
        {
            _valorOutrasDespesasGrid = valor;
            RaisePropertyChanged("ValorOutrasDespesasGrid");
        }

        private void SetIcms()
        {
            // Example: price 5, quantity 4, other expenses 0.50 and freight 1.50 give 22 for both
            // bases.
            IcmsBcGrid = PrecoGrid * QuantidadeGrid + (ValorOutrasDespesasGrid + ValorFreteGrid);
            IcmsBcStGrid = PrecoGrid * QuantidadeGrid + (ValorOutrasDespesasGrid + ValorFreteGrid);

            if (HandlerPrecoAtualizado != null) HandlerPrecoAtualizado(this, new EventArgs());

            // Notifies ValorOutrasDespesasGrid even when freight changed; ValorFreteGrid itself
            // gets no notification.
            RaisePropertyChanged("ValorOutrasDespesasGrid");
        }

        public string PendenteImgSource
        {
            get { return _pendenteImageSource; }
            set
            {
                _pendenteImageSource = value;
            }
        }

        public bool NovoPreco { get; set; }

        public string MudouPrecoImgSource
        {
            get { return _mudouPrecoImageSource; }
            set
            {
                _mudouPrecoImageSource = value;
            }
        }

        public string SemEstoqueMinimoImgSource
        {
            get { return _semEstoqueMinimoImgSource; }
            set
            {
                _semEstoqueMinimoImgSource = value;
            }
        }

        public string RelacoesImgSource
        {
            get { return _relacoesImgSource; }
            set
            {
                _relacoesImgSource = value;
            }
        }

        public string EntradaEstoqueVerificadaImgSource
        {
            get { return _entradaEstoqueVerificada;}
            set { _entradaEstoqueVerificada = value; }
        }

        public int QtdeEntrada
        {
            get { return _qtdeEntrada; }
            set { _qtdeEntrada = value; }
        }

        public string EstoqueMinimo { get; set; }

        public string TextoBotaoVincular { get; set; }

        public bool Sngpc
        {
            get { return _sngpc; }

            set { _sngpc = value; }
        }

        public string SngpcGrid
        {
            get
            {
                // With a product, the text follows the product's Sngpc flag (fixed marker or
                // empty) and is cached; without one the last cached or assigned text is returned.
                // The item's own Sngpc property is not consulted.
                if (ProdutoFk != null) _sngpcGrid = ProdutoFk.Sngpc ? "Dramerel" : "";
                return _sngpcGrid;
            }
            set { _sngpcGrid = value; }
        }

        public int MarcarWidth
        {
            get { return _marcarWidth; }
            set { _marcarWidth = value; }
        }

        public int DesmarcarWidth
        {
            get { return _desmarcarWidth; }
            set { _desmarcarWidth = value; }
        }

        public bool Marcado
        {
            get { return _marcado; }
            set
            {
                _marcado = value;
                // Raises ItemVinculado or ItemDesvinculado on every assignment, even when the
                // value does not change.
                if (value)
                {
                    if (ItemVinculado!=null) ItemVinculado(this, new EventArgs());
                }
                else
                {
                    if (ItemDesvinculado!=null) ItemDesvinculado(this, new EventArgs());
                }
            }
        }

        [DataMember]
        public int QtdePorCaixaParaEntrada
        {
            get { return _qtdePorCaixaParaEntrada; }
            set
            {
                // Zero or negative input is stored as 1, so 0 or -3 become 1; the handler fires in
                // both cases.
                if(value>0)
                _qtdePorCaixaParaEntrada = value;
                else
                {
                    _qtdePorCaixaParaEntrada = 1;
                }

                if (HandlerQuantidadePorCaixaAtualizada != null) HandlerQuantidadePorCaixaAtualizada(this, new EventArgs());
            }
        }

        public void AlterarQtdeCaixa()
        {
            // Raises the same handler as the QtdePorCaixaParaEntrada setter without changing the
            // stored value.
            if (HandlerQuantidadePorCaixaAtualizada!=null) HandlerQuantidadePorCaixaAtualizada(this, new EventArgs());
        }

        public virtual void AlterarPreco()
        {
            if (ItemPrecoAlterado!=null) ItemPrecoAlterado(this, new EventArgs());
        }

        public virtual void MudarQtdePorCaixa()
        {
            // Passes the current product to the args, which may be null when no product is
            // attached.
            if (ItemQtdePorCaixaAlterada != null) ItemQtdePorCaixaAlterada(this, new EventArgsQuantidadeCaixa(ProdutoFk));
        }

        [DataMember]
        public int QtdeQueVaiEntrarNoEstoque { get; set; }

        public bool PossuiInformacaoPrateleira { get; set; }

        [DataMember]
        public CupomFiscal CupomFiscalFkVinculadoNfe { get; set; }

        public void Vincular()
        {
            // Gives the unmark control width 70 and hides the mark control, then raises
            // ItemVinculado; Marcado is left unchanged, unlike in the Marcado setter.
            DesmarcarWidth = 70;
            MarcarWidth = 0;

            if (ItemVinculado!=null) ItemVinculado(this, new EventArgs());
        }

        public void Desvincular()
        {
            // Mirror of Vincular: widths reversed and ItemDesvinculado raised, with Marcado
            // untouched.
            DesmarcarWidth = 0;
            MarcarWidth = 70;

            if (ItemDesvinculado!=null) ItemDesvinculado(this, new EventArgs());
        }
    }
}
