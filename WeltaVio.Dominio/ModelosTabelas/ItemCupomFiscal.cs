/*
 * Holds one line item of a CupomFiscal as a data-contract entity, combining serialized sale values
 * (quantity, prices, discounts, totals, lot and Pbm data) with grid properties that a view binds
 * to. The *Grid properties switch on QuantidadeCaixaCheia: above 1 they read their own backing
 * fields or divide Quantidade into whole boxes, otherwise they fall back to Quantidade, Preco,
 * PrecoComDesconto or TotalItem minus DiferencaF3. Several setters and methods fire public
 * EventHandler fields (quantity, Pbm quantity, discount, employee selection, marking), so whoever
 * assigns them reacts to edits. IDataErrorInfo validation runs through GetValidationError, and
 * IsValid gets the names to check by reflection over [Validavel] members. Image-path helpers
 * choose pack URIs for the Pbm image properties from a name string.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

#endregion

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so shared
    /// objects such as the CupomFiscalFk back-reference are written once and referenced afterwards
    /// instead of recursing.
    /// </summary>
    [KnownType(typeof(ItemCupomFiscal))]
    [DataContract(IsReference = true)]
    public class ItemCupomFiscal : Entidade, IDataErrorInfo
    {
        private bool _forceCursorQuantidadeItem;

        public bool ForceCursorQuantidadeItem
        {
            get { return _forceCursorQuantidadeItem; }
            set { _forceCursorQuantidadeItem = value; }
        }

        /// <summary>
        /// These are public delegate fields rather than events, so any holder can assign or replace
        /// them. Each one is invoked with this item as sender and a new EventArgs, and nothing runs
        /// when the field is null.
        /// </summary>
        public EventHandler HandlerQuantidadeAtualizada;
        public EventHandler HandlerItemDesconto;
        public EventHandler HandlerSelecionaFuncionario;

        /// <summary>
        /// Backing values for the box-mode grid properties. They are returned only while
        /// QuantidadeCaixaCheia is above 1; the setters store them in every mode.
        /// </summary>
        private decimal _precoGrid;
        private decimal _precoComDescontoGrid;
        private int _quantidade;

        public int QuantidadeGrid
        {
            // Reading has a side effect: it assigns QuantidadePbm from Quantidade, which passes
            // through that setter's range check and fires HandlerQuantidadePbm on every read. In
            // box mode the result is integer division, so Quantidade 13 with QuantidadeCaixaCheia
            // 6 gives 2 and the leftover unit is dropped.
            get
            {
                QuantidadePbm = Quantidade;
                if (QuantidadeCaixaCheia > 1)
                {
                    return Quantidade/QuantidadeCaixaCheia;
                }return Quantidade;
            }
            // A zero entered here becomes 1, while negatives pass through unchanged. The value is
            // written to Quantidade as entered, not multiplied by QuantidadeCaixaCheia.
            // QuantidadePbm then accepts it because it now equals Quantidade, and
            // HandlerQuantidadeAtualizada fires last.
            set
            {
                if (value == 0)
                    value = 1;
                Quantidade = value;
                QuantidadePbm = value;
                if (HandlerQuantidadeAtualizada != null) HandlerQuantidadeAtualizada.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Units per full box. A value of 0 or 1 puts the item in unit mode, where the *Grid
        /// getters read the base fields.
        /// </summary>
        public int QuantidadeCaixaCheia { get; set; }

        /// <summary>
        /// In unit mode this returns Preco and ignores _precoGrid, so a value set here only shows
        /// once QuantidadeCaixaCheia exceeds 1.
        /// </summary>
        public decimal PrecoGrid
        {
            get
            {
                if (QuantidadeCaixaCheia > 1)
                {
                    return _precoGrid;
                }return Preco;
            }
            set
            {
                _precoGrid = value;
            }
        }

        /// <summary>
        /// Same switch as PrecoGrid: unit mode returns PrecoComDesconto, and box mode returns the
        /// value last assigned here.
        /// </summary>
        public decimal PrecoComDescontoGrid
        {
            get
            {
                if (QuantidadeCaixaCheia > 1)
                {
                    return _precoComDescontoGrid;
                }return PrecoComDesconto;
            }
            set
            {
                _precoComDescontoGrid = value;
            }
        }

        public int CaretIndexQuantidade { get; set; }
        
        private decimal _totalItemGrid;

        private string _confirmadoGrid = "Não confirmado";

        public string ConfirmadoGrid
        {
            get { return _confirmadoGrid; }
            set { _confirmadoGrid = value; }
        }

        /// <summary>
        /// This only forwards to HandlerItemDesconto. Desconto, PrecoComDesconto and the
        /// AplicouDesconto flags are left untouched.
        /// </summary>
        public void DescontoItem()
        {
            if (HandlerItemDesconto != null) HandlerItemDesconto.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// This only forwards to HandlerSelecionaFuncionario. FuncionarioFk is not changed here.
        /// </summary>
        public void SelecionaFuncionario()
        {
            if (HandlerSelecionaFuncionario != null) HandlerSelecionaFuncionario.Invoke(this, new EventArgs());
        }


        [DisplayName("Quantidade")]
        [DataMember]
        public int Quantidade 
        { 
            get { return _quantidade; }
            // Every assignment, including the ones made during deserialization or with the same
            // value, copies the replaced value into QuantidadeAnteriorGrid. For example, setting
            // 2, then 5, then 5 leaves QuantidadeAnteriorGrid at 5, not 2.
            set 
            {
                QuantidadeAnteriorGrid = _quantidade;
                _quantidade = value; 
            }
        }
        
        public int QuantidadeConferida { get; set; }
        /// <summary>
        /// Constant 5 for every instance, whatever the item's state.
        /// </summary>
        public int Index { get { return 5; } }

        public int QuantidadeAnteriorGrid { get; set; }

        [DataMember]
        public decimal Preco { get; set; }

        [DisplayName("PrecoComDesconto")]
        [DataMember]
        public decimal PrecoComDesconto { get; set; }

        [DataMember]
        public decimal PrecoCusto { get; set; }

        [DataMember]
        public decimal ValorSubsidioFp { get; set; }

        [DataMember]
        public decimal Desconto { get; set; }

        [DataMember]
        [Validavel]
        public decimal TotalItem { get; set; }

        /// <summary>
        /// Json.NET skips this property, but it stays a DataMember for the data-contract
        /// serializer. Both TotalItem and this property carry [Validavel].
        /// </summary>
        [JsonIgnore]
        [DisplayName("TotalItem")]
        [DataMember]
        [Validavel]
        public decimal TotalItemGrid
        {
            // Unit mode derives the value: TotalItem 20.00 with DiferencaF3 2.50 returns 17.50.
            // Box mode returns the stored _totalItemGrid instead. The setter writes only that
            // field, so in unit mode an assignment does not change what this getter returns.
            get
            {
                if (QuantidadeCaixaCheia > 1)
                {
                    return _totalItemGrid;
                }
                return TotalItem-DiferencaF3;
            }
            set { _totalItemGrid = value; }
        }

        [DataMember]
        public decimal DiferencaF3 { get; set; }

        [DataMember]
        public decimal DiferencaF4 { get; set; }

        [DataMember]
        public int NumItem { get; set; }

        [DataMember]
        public string Ean13 { get; set; }

        [DataMember]
        public string Ean13Secundario { get; set; }

        [DataMember]
        public bool InformouLote { get; set; }

        [DisplayName("Descricao")]
        [DataMember]
        public string DescricaoItem { get; set; }

        [DisplayName("UnidadeAbreviada")]
        [DataMember]
        public string UnidadeAbreviada { get; set; }

        [DataMember]
        public string Cancelado { get; set; }

        [DataMember]
        public Pbm PbmFk { get; set; }

        [DataMember]
        [ModeloSerializavel]
        public CupomFiscal CupomFiscalFk { get; set; }

        [DataMember]
        public Funcionario FuncionarioFk { get; set; }

        /// <summary>
        /// true se o cupom fiscal não seja workflow
        /// false se usuario fez workflow
        /// </summary>
        [DataMember]
        public bool SelecionouComissaoItem { get; set; }


        /// <summary>
        /// Derived from FuncionarioFk.Usuario, and empty when no employee is set. The empty private
        /// setter gives the serializer something to call while discarding whatever it assigns.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public string FuncionarioComissaoGrid
        {
            get
            {
                if (FuncionarioFk != null)
                    return FuncionarioFk.Usuario;
                return "";
            }
            private set { }
            
        }

        /// <summary>
        /// Always recomputed from DescricaoItem through ToTitleCase. _descricaoItemGrid receives
        /// assignments, but the getter does not read it, so setting this property does not change
        /// what it returns.
        /// </summary>
        public string DescricaoItemGrid
        {
            get
            {
                return DescricaoItem.ToTitleCase();
            }
            set
            {
                _descricaoItemGrid = value;
            }
        }
        private string _descricaoItemGrid;
        
        [DisplayName("Desconto Fp")]
        [DataMember]
        public string DescontoFp { get; set; }

        [DataMember]
        public string PbmImageSource { get; set; }

        [DataMember]
        public string PbmImageSourceOver { get; set; }

        [DataMember]
        public decimal PrecoFp { get; set; }

        [DataMember]
        public int PbmOpacity { get; set; }

        [DataMember]
        public bool PbmEnabled { get; set; }

        public bool IsFp { get; set; }
        public bool IsPbm { get; set; }

        public string PrecoUltimaCompra { get; set; }

        private int _quantidadePbm;

        /// <summary>
        /// Not a DataMember. The constructor starts it as an empty list, so callers can add to it
        /// without a null check.
        /// </summary>
        public List<Lancamento> LancamentoParteValorItem { get; set; }

        public ItemCupomFiscal()
        {
           
            // This assignment goes through the Marcado setter, but HandlerMarcouItem is still null
            // during construction, so no event fires.
            Marcado = true;
                LancamentoParteValorItem = new List<Lancamento>();
                // This runs after the field initializer of _lancamentosParte and replaces its
                // BindingList with a plain List. A new item therefore holds a List until someone
                // assigns another collection.
                LancamentoParteValorItemBalcaoFk = new List<LancamentoParteValorItem>();
      
        }

        private IList<LancamentoParteValorItem> _lancamentosParte = new BindingList<LancamentoParteValorItem>();

        [DataMember]
        public virtual IList<LancamentoParteValorItem> LancamentoParteValorItemBalcaoFk
        {
            get { return _lancamentosParte; }
            set { _lancamentosParte = value; }
        }
        public Cliente ClienteConvenio { get; set; }
        public bool ConvenioFechado { get; set; }

        public bool GerarLancamento { get; set; }

        public EventHandler HandlerQuantidadePbm;
        public int QuantidadePbm
        {
            get
            {
                return _quantidadePbm;
            }
            // Zero, and values above Quantidade, are ignored and the previous value is kept. For
            // example, with Quantidade 3, assigning 5 leaves it unchanged. Negative values pass
            // the check. HandlerQuantidadePbm fires whether or not the value was accepted.
            set
            {
                if (value <= Quantidade && value != 0)
                    _quantidadePbm = value;

                if (HandlerQuantidadePbm != null) HandlerQuantidadePbm.Invoke(this, new EventArgs());
            }
        }

        private bool _bloqueado;

        /// <summary>
        /// Raises a change notification through the inherited RaisePropertyChanged so bound
        /// controls refresh. The auto-properties in this class do not notify.
        /// </summary>
        public bool Bloqueado
        {
            get { return _bloqueado; }
            set
            {
                _bloqueado = value;
                RaisePropertyChanged("Bloqueado");
            }
        }

        /// <summary>
        /// Defaults to true for a new item. Assignments notify the same way as Bloqueado.
        /// </summary>
        private bool _bloquearDesconto = true;

        public bool BloquearDesconto
        {
            get { return _bloquearDesconto ; }
            set
            {
                _bloquearDesconto = value;
                RaisePropertyChanged("BloquearDesconto");
            }
        }

        [DataMember]
        public string NumeroAutorizacao { get; set; }
        [DataMember]
        public string TextoImpressao { get; set; }

        [DataMember]
        public bool AplicouDesconto { get; set; }
        [DataMember]
        public bool AplicouDescontoF3 { get; set; }

        //para impressão (cópia inicial) na impressora fiscal não reimprimir item
        public bool Imprimiu { get; set; }

        /// <summary>
        /// Propreidade criada para aplicar a cor de fundo azul escuro e fonte na cor branca. 
        /// </summary>
        public string PromocaoGrid {get;set;}

        /// <summary>
        /// Matches PromocaoGrid exactly and case-sensitively. Any other text, including null,
        /// yields "Transparent"; only the exact match yields the hex color string.
        /// </summary>
        public string PromoColor
        {
            get
            {
                if (PromocaoGrid == "PROMOÇÃO")
                    return "#295baa";
                else
                    return "Transparent";
                
            }
        }




        /// <summary>
        /// WPF pack URI to an image resource in the WeltaVio.Sistema assembly. It is the default
        /// until the setter replaces it; ConferidoSource starts from the same path.
        /// </summary>
        private string _promocaoImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";

        public string PromocaoImageSource
        {
            get { return _promocaoImageSource; }
            set { _promocaoImageSource = value; }
        }


        private string _conferidoSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";

        public string ConferidoSource
        {
            get { return _conferidoSource; }
            set { _conferidoSource = value; }
        }

        [DataMember]
        public int NumeroVias { get; set; }

        [DataMember]
        public int PromocaoId { get; set; }

        [DataMember]
        public int QuantidadePromocaoAplicada { get; set; }

        [DataMember]
        public string DescricaoPromocaoLimitada { get; set; }

        private bool _marcado;

        public bool Marcado
        {
            get { return _marcado; }
            // Fires HandlerMarcouItem on every assignment, even when the value does not change.
            set
            {
                _marcado = value;
                if (HandlerMarcouItem != null) HandlerMarcouItem.Invoke(this, new EventArgs());
            }
        }

        public bool MarcadoHabilitado { get; set; }

        public EventHandler HandlerMarcouItem;
        public Produto ProdutoFkParaTelaVenda { get; set; }

        private IList<DadosLoteProduto> _dadosLotesProduto = new BindingList<DadosLoteProduto>();
        [DataMember]
        public int ProdutoId { get; set; }

        [DataMember]
        [JsonIgnore]
        public virtual IList<DadosLoteProduto> DadosLotesProduto
        {
            get { return _dadosLotesProduto; }
            // Only replacing the whole list raises a notification. Adding or removing lots inside
            // the current list does not call RaisePropertyChanged.
            set
            {
                _dadosLotesProduto = value;
                RaisePropertyChanged("DadosLotesProduto");
            }
        }

        [DataMember]
        public string TotalizadorParcialPafEcf { get; set; }

        public InfoLoteVenda InfoLoteVendaFk { get; set; }
        public decimal PrecoComDescontoDoCliente { get; set; }
        public decimal DescontoDoCliente { get; set; }

        #region Metodos

        /// <summary>
        /// Sets both source properties to the same fixed image path, with no name check.
        /// </summary>
        public void SetImagePathMaisDeUmPbm()
        {
            PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-de-um-pbm.png";
            PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-de-um-pbm.png";
        }

        /// <summary>
        /// The tests are ordinal, case-sensitive substring checks tried from top to bottom, so the
        /// first name that matches wins. Every matching branch that assigns sets PbmImageSource and
        /// PbmImageSourceOver to the same path, and names that match nothing fall back to the blank
        /// image. A null nomePbm throws NullReferenceException at the first Contains.
        /// </summary>
        public void SetImagePath(string nomePbm)
        {
            if(nomePbm.Contains("Novartis"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vale-mais-saude.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vale-mais-saude.png";
            }
            else if(nomePbm.Contains("Aché Cuidados pela Vida"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/cuidados-pela-vida.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/cuidados-pela-vida.png";
            }
            else if(nomePbm.Contains("Aspen e Você"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/aspen-e-voce.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/aspen-e-voce.png";
            }
            else if(nomePbm.Contains("Astrazeneca Faz Bem"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/astrazeneca-fazbem.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/astrazeneca-fazbem.png";
            }
            else if (nomePbm.Contains("Bayer Para você"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bayer-para-voce.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bayer-para-voce.png";
            }
            else if(nomePbm.Contains("Bristol Equilibre Saúde"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bristol-equilibre-saude.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bristol-equilibre-saude.png";
            }
            else if(nomePbm.Contains("Chiessi AcessAR"))
            {
                // Returns without touching either source property, so the item keeps whatever
                // images were already assigned.
                return;
            }
            else if(nomePbm.Contains("E-pharma"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
            }
            else if(nomePbm.Contains("Funcional"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
            else if(nomePbm.Contains("Funcional Corporativo"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
            else if(nomePbm.Contains("Lilly Melhor Para Você"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/lilly.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/lilly.png";
            }
            else if(nomePbm.Contains("Janssen Saúde"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/janssen.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/janssen.png";
            }
            else if(nomePbm.Contains("Pfizer Mais Pfizer"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-pfizer.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-pfizer.png";
            }
            else
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
            }
        }

        /// <summary>
        /// The name is lowercased before each test, so matching ignores case, and the branches are
        /// tried in order. Unlike SetImagePath there is no final else: a name that matches nothing
        /// leaves both source properties unchanged. A null name throws at ToLower.
        /// </summary>
        public void SetImagePathAutorizador(string nomeAutorizador)
        {
            if (nomeAutorizador.ToLower().Contains("trncentre"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/portal-da-drogaria.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/portal-da-drogaria.png";
            }
            else if (nomeAutorizador.ToLower().Contains("pharma link"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/pharmalink.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/pharmalink.png";
            }
            else if (nomeAutorizador.ToLower().Contains("vidalink"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vidalink.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vidalink.png";
            }
            else if (nomeAutorizador.ToLower().Contains("e-pharma"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
            }
            else if (nomeAutorizador.ToLower().Contains("funcional"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
            else if (nomeAutorizador.ToLower().Contains("funcional forporativo"))
            {
                PbmImageSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                PbmImageSourceOver = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
        }

        #endregion

        [DataMember]
        public string Comissao { get; set; }

        /// <summary>
        /// IDataErrorInfo entry point used by binding validation. It returns the message for the
        /// named column, or an empty string when the column is valid or has no rule.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Null means there is no object-level error; every check is made per property through the
        /// indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns false at the first validated property whose message is not empty. When no names
        /// are found, the item counts as valid. Each call rebuilds ValidatedProperties by
        /// reflection.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                foreach (var property in ValidatedProperties)
                    if (GetValidationError(property) != "")
                        return false;
                return true;
            }
        }

        private string GetValidationError(string propertyName)
        {
            string error = "";
            WeltaVio.Dominio.Util.Validadores validador = new WeltaVio.Dominio.Util.Validadores("Erro!");

            switch (propertyName)
            {
                            // Only "TotalItem" has a rule, which passes the current TotalItem to
                            // Validadores.ValorValido. Every other name, including TotalItemGrid,
                            // falls through with an empty error.
                            case "TotalItem":
                error = validador.ValorValido(TotalItem);
                break;
            }


            // A null result becomes "", because IsValid compares against "" and a null message
            // would otherwise be treated as an error.
            if (error == null)
                return "";
            else
                return error;
        }

        List<string> ValidatedProperties
        {
            get
            {
                // Built anew on every read. ClasseGenericaFactory is asked to call
                // GetPropertyDescriptors on ClasseGenericaReflection<>, given this object's
                // runtime type name and no arguments, and the result is cast to a
                // PropertyDescriptorCollection.
                ClasseGenericaFactory classeGenericaFactory = new ClasseGenericaFactory();
                PropertyDescriptorCollection propertiesDescriptionCollection = (PropertyDescriptorCollection)classeGenericaFactory.InvocarMetodoClasseGenerica(
                        this.GetType().FullName,
                        typeof(ClasseGenericaReflection<>).FullName,
                        "GetPropertyDescriptors",
                        null
                        );

                // Narrows the descriptors to those marked TipoAtributoEnum.Validavel and returns
                // the names that IsValid passes to GetValidationError.
                return AttributesRetrieve.GetDataMemberAttributes(propertiesDescriptionCollection, TipoAtributoEnum.Validavel);
            }
        }

    }
}
