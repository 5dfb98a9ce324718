/*
 * Models a product with its tax, registry and shelf fields, its barcodes, active-ingredient links,
 * per-store data, lots and promotions, serialized as a reference-preserving data contract.
 * Validation runs through IDataErrorInfo: the indexer calls GetValidationError, which checks the
 * product's own fields and, for quantity, price and stock names, the values in
 * DadosProdutoValidacao. ValidatedProperties merges the inherited names with the DadosProduto
 * members marked Validavel, plus CodBarra. IsValidPendenciasNfe and IsValidSimplificado run
 * GetValidationError over fixed name lists. Callers should set DadosProdutoValidacao and
 * CodigoBarrasValidacao before validating, or the DadosProduto checks are skipped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;
using WeltaVio.Dominio.Util.Resources;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Produto))]
    [DataContract(IsReference = true)]
    [ClasseTabela("Produtos")]
    [DisplayName]
    public class Produto : Entidade, IDataErrorInfo
    {

        #region [ Private Variavies ]
        /// <summary>
        /// Holds an explicit NCM for IMendes; while it is null or empty, NcmImendes reads back Ncm
        /// instead.
        /// </summary>
        private string _ncmImendes;

        private string _devolvidoImendes;
        /// <summary>
        /// Starts true, so CategoriaFk is checked for medicine types unless a caller turns it off.
        /// </summary>
        private bool _isCategoriaEnabled = true;
        /// <summary>
        /// Each child collection starts as an empty BindingList, so its getter returns a list
        /// rather than null until a setter assigns otherwise.
        /// </summary>
        private IList<CodigoBarra> _codigosBarra = new BindingList<CodigoBarra>();
        private IList<PrincipioProduto> _principiosProduto = new BindingList<PrincipioProduto>();
        private IList<DadosProduto> _dadosProdutos = new BindingList<DadosProduto>();
        private IList<DadosLoteProduto> _dadosLotesProduto = new BindingList<DadosLoteProduto>();
        private IList<Promocao> _promocoes = new BindingList<Promocao>();
        #endregion

        #region [ Construtor ]

        /// <summary>
        /// New products start with tax situation T and status ATIVO, so these two enums are not
        /// left at their default values.
        /// </summary>
        public Produto()
        {
            SituacaoTributaria = SituacaoTributariaEnum.T;
            Situacao = SituacaoEnum.ATIVO;
        }

        public override string ToString()
        {
            return "Produto";
        }

        #endregion

        #region [ Propridades Herdadas ]

        /// <summary>
        /// Overrides the inherited key to add the column name, the Required mark and search filter
        /// order 6.
        /// </summary>
        [DisplayName("id_pk")]
        [Required]
        [FiltroBusca(6)]
        public override int Id { get; set; }

        [DisplayName("data_inclusao")]
        public override DateTime DataInclusao { get; set; }

        #endregion

        #region [ Properties  ]

        [DataMember]
        public SituacaoEnum Situacao { get; set; }

        [DataMember]
        [Validavel]
        public string DescricaoApresentacao { get; set; }


        /// <summary>
        /// Required here and also checked in GetValidationError for a length between the minimum
        /// and 120 characters.
        /// </summary>
        [DataGridHeader("Descrição completa", 400, new byte[] { 253, 185, 051 })]
        [Required]
        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string DescricaoCompleta { get; set; }

        [DataMember]
        public string DescricaoAnterior { get; set; }

        [DataMember]
        [Validavel]
        public SituacaoTributariaEnum SituacaoTributaria { get; set; }

        [DataMember]
        [Validavel]
        public decimal Ipi { get; set; }

        [DataMember]
        public string MedAbc { get; set; }

        [DataMember]
        public int MedU { get; set; }

        [DataMember]
        public int MedG { get; set; }

        [DataMember]
        [Validavel]
        public string RegistroMs { get; set; }

        [DataMember]
        public string RegistroMsAnterior { get; set; }

        [DataMember]
        public string Ncm { get; set; }

        /// <summary>
        /// Reading returns Ncm when the stored value is null or empty, so assigning "" makes this
        /// property follow Ncm again.
        /// </summary>
        [DataMember]
        public string NcmImendes
        {
            get
            {
                if (string.IsNullOrEmpty(_ncmImendes))
                    return Ncm;
                return _ncmImendes;
            }
            set
            {
                _ncmImendes = value;
            }
        }

        [DataMember]
        public bool CstMonofasico { get; set; }

        [DataMember]
        public string VersaoNcm { get; set; }

        [DataMember]
        public bool ProdutoSemCest { get; set; }

        [DataMember]
        public string Cest { get; set; }

        [DataMember]
        public int Cfop { get; set; }

        [DataMember]
        public int CfopImendes { get; set; }

        [DataMember]
        [Validavel]
        public IATEnum Iat { get; set; }

        [DataMember]
        [Validavel]
        public IPPTEnum Ippt { get; set; }

        [DataMember]
        public bool Sngpc { get; set; }

        [DataMember]
        public ClasseTerapeuticaEnum ClasseTerapeutica { get; set; }



        [DataMember]
        [Validavel]
        public UnidadeComercial UnidadeComercialFk { get; set; }

        [DataMember]
        [Validavel]
        public TipoProduto TipoProdutoFk { get; set; }

        [DataMember]
        [Validavel]
        public Categoria CategoriaFk { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Fabricante", 150, "Nome")]
        public Laboratorio LaboratorioFk { get; set; }


        [DataMember]
        public Secao SecaoFk { get; set; }

        [DataMember]
        public Prateleira PrateleiraFk { get; set; }

        [DataMember]
        public string PosicaoPrateleira { get; set; }

        [DataMember]
        public bool PendenteNfe { get; set; }

        [DataMember]
        public bool InativoPbm { get; set; }

        [DataMember]
        public int ProdutoComRelacoesId { get; set; }

        [DataMember]
        public int ProdutoComRelacoesVendaId { get; set; }

        [DataMember]
        public bool EnviadoIMendes { get; set; }

        [DataMember]
        public bool EnvioPendenteIMendes { get; set; }

        [DataMember]
        public DateTime? DataEnvioIMendes { get; set; }

        [DataMember]
        public string CodigoPendenteIMendes { get; set; }

        [DataMember]
        public int CodigoDevolvidoIMendes { get; set; }

        /// <summary>
        /// The getter recomputes its value from CodigoPendenteIMendes on every read. A non-empty
        /// pending code gives the fixed marker text, and otherwise the result is an empty string.
        /// </summary>
        public string DevolvidoImendes
        {
            get
            {
                _devolvidoImendes = !string.IsNullOrEmpty(CodigoPendenteIMendes) ? "Dramerel" : "";

                return _devolvidoImendes;
            }
            set { _devolvidoImendes = value; }
        }

        public bool MarcadoImendes { get; set; }

        /// <summary>
        /// The DadosProduto whose quantities, prices and stock limits GetValidationError checks.
        /// ValidatedProperties creates an empty one when this is null.
        /// </summary>
        public DadosProduto DadosProdutoValidacao { get; set; }

        /// <summary>
        /// The barcode text that the CodBarra case in GetValidationError checks against the
        /// principal barcode.
        /// </summary>
        public string CodigoBarrasValidacao { get; set; }

        public bool Mudou { get; set; }
        public bool NovoPreco { get; set; }

        public bool IsCategoriaEnabled
        {
            get { return _isCategoriaEnabled; }
            set { _isCategoriaEnabled = value; }
        }


        /// <summary>
        /// The setter replaces the whole list and raises a change notification; items added to or
        /// removed from the list do not pass through this setter.
        /// </summary>
        [DataMember]
        [FiltroBusca(3)]
        public virtual IList<CodigoBarra> CodigosBarra
        {
            get { return _codigosBarra; }
            set
            {
                _codigosBarra = value;
                RaisePropertyChanged("CodigosBarra");
            }
        }

        [DataMember]
        public virtual IList<PrincipioProduto> PrincipiosProduto
        {
            get { return _principiosProduto; }
            set
            {
                _principiosProduto = value;
                RaisePropertyChanged("PrincipiosProduto");
            }
        }

        [DataMember]
        public virtual IList<DadosProduto> DadosProdutos
        {
            get { return _dadosProdutos; }
            set
            {
                _dadosProdutos = value;
                RaisePropertyChanged("DadosProdutos");
            }
        }

        /// <summary>
        /// Unlike the other collections, this one is not a data member and its setter raises no
        /// change notification.
        /// </summary>
        public virtual IList<DadosLoteProduto> DadosLotesProduto
        {
            get { return _dadosLotesProduto; }
            set
            {
                _dadosLotesProduto = value;
            }
        }

        [DataMember]
        public virtual IList<Promocao> Promocoes
        {
            get { return _promocoes; }
            set
            {
                _promocoes = value;
                RaisePropertyChanged("Promocoes");
            }
        }

        public bool NotificaAlteracaoPrateleira { get; set; }
        public bool NotificaAlteracaoEan { get; set; }

        #endregion

        #region [ Error ]
        /// <summary>
        /// Forwards each column name to GetValidationError, which is the only source of
        /// per-property messages.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }

        }

        /// <summary>
        /// Always null, so IDataErrorInfo errors are reported only per property.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        #region ERRO NFE

        /// <summary>
        /// 
        /// Verifica se as validaçoes ValidatePropertiesErrorNfe esta valido.
        /// </summary>
        public virtual bool IsValidPendenciasNfe
        {
            get
            {

                // A result passes when it is null or equals ImagesResource.AcceptSource. The first
                // other result ends the loop with false, and GetValidationError runs twice for
                // each name checked.
                foreach (var item in ValidatedPropertiesPendenciaNfe)
                {
                    if (!(GetValidationError(item) == null) &&
                        (GetValidationError(item) != ImagesResource.AcceptSource))
                        return false;
                }

                return true;
            }

        }



        /// <summary>
        /// 
        /// Lista de properties Validas para a Nfe de proudto
        /// </summary>

        public List<string> ValidatedPropertiesPendenciaNfe
        {
            // Builds a new list on each read, so a caller may change it without affecting later
            // reads. It holds the simplified names plus Ncm, CodBarra, QtdCompra and QtdTotal.
            get
            {
                return new List<string>
                { 
                    "DescricaoCompleta", 
                    "Ncm", 
                    "CodBarra",
                    "LaboratorioFk", 
                    "CategoriaFk",
                    "TipoProdutoFk",
                    "QtdUnidade",
                    "QtdCompra",
                    "QtdTotal", 
                    "PercentualVenda", 
                    "PrecoFabrica", 
                    "PrecoVenda",
                    "PrecoUnitario"
                 };

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 
        /// Verifica se as validaçoes esta valido.
        /// </summary>
        public virtual bool IsValidSimplificado
        {
            get
            {

                // Applies the same pass rule as IsValidPendenciasNfe, but over the shorter
                // simplified list; an empty list would give true.
                foreach (var item in ValidatedPropertiesSimplificado)
                {
                    if (!(GetValidationError(item) == null) &&
                        (GetValidationError(item) != ImagesResource.AcceptSource))
                        return false;
                }

                return true;
            }

        }
        /// <summary>
        /// 
        /// Lista de properties Validas para o produto
        /// </summary>
        public List<string> ValidatedPropertiesSimplificado
        {
            // Builds a new list on every read; each name matches a case in GetValidationError, so
            // none reaches the default branch.
            get
            {
                return new List<string>
                { 
                    "DescricaoCompleta", 
                    "LaboratorioFk", 
                    "CategoriaFk",
                    "TipoProdutoFk",
                    "QtdUnidade",
                    "PercentualVenda", 
                    "PrecoFabrica", 
                    "PrecoVenda",
                    "PrecoUnitario"
                 };

            }
        }



        /// <summary>
        /// 
        /// Lista de properties Validas para o produto
        /// </summary>

        public override List<string> ValidatedProperties
        {
            get
            {
                // Starts from the inherited list and appends to it. The resulting order is the
                // inherited names, then the DadosProduto names, then CodBarra.
                var listaPropriedades = base.ValidatedProperties;

                ClasseGenericaFactory classFactory = new ClasseGenericaFactory();

                // Reading this property creates an empty DadosProduto when none is set. After
                // that, the DadosProduto checks in GetValidationError run instead of being
                // skipped.
                if (DadosProdutoValidacao == null)
                    DadosProdutoValidacao = new DadosProduto();

                // Invokes GetPropertyDescriptors on ClasseGenericaReflection<> closed over the
                // runtime type of DadosProdutoValidacao, so a subclass instance contributes its
                // own properties. The cast expects a PropertyDescriptorCollection back.
                var properties =
                    (System.ComponentModel.PropertyDescriptorCollection)
                    classFactory.InvocarMetodoClasseGenerica(DadosProdutoValidacao.GetType().FullName,
                                                             typeof(
                                                                 WeltaVio.Dominio.Reflection.
                                                                 ClasseGenericaReflection<>).FullName,
                                                             "GetPropertyDescriptors", null);


                // Keeps only the names of descriptors marked Validavel.
                var attr = AttributesRetrieve.GetDataMemberAttributes(properties, TipoAtributoEnum.Validavel);


                listaPropriedades.AddRange(attr);
                // CodBarra is not a property of either class; it is a name that GetValidationError
                // checks against CodigoBarrasValidacao.
                listaPropriedades.Add("CodBarra");

                return listaPropriedades;
            }
        }




        public override string GetValidationError(string propertyName)
        {
            string validationMessage = null;

            switch (propertyName)
            {
                // Both names are judged by DadosProdutoValidacao.QtdUnidade, and they pass with no
                // message when DadosProdutoValidacao is null.
                case "QtdTotal":
                case "QtdCompra":

                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorMaiorQueZeroValido(DadosProdutoValidacao.QtdUnidade);

                    break;

                case "Id":
                    // Nothing to validate...For IDataErrorInfo purposes, assume it's valid.
                    break;

                case "PercentualVenda":
                    // Nothing to validate
                    break;

                // When a principal barcode (Principal "S") exists, the input is checked only if it
                // equals that barcode's Ean and the barcode is not marked IsSemEan. For example,
                // principal Ean "789" with input "123" gives no message. With no principal
                // barcode, the input is always checked.
                case "CodBarra":

                    if (CodigosBarra.Any(c => c.Principal == "S"))
                    {
                        if (CodigosBarra.First(c => c.Principal == "S").Ean == CodigoBarrasValidacao)
                        {
                            if (!CodigosBarra.First(c => c.Principal == "S").IsSemEan)
                                validationMessage = Validadores.EanNfce(CodigoBarrasValidacao);
                        }
                    }
                    else
                    {
                        validationMessage = Validadores.EanNfce(CodigoBarrasValidacao);
                    }

                    break;
                case "DescricaoApresentacao":
                    validationMessage = Validadores.ValidaCampoStringTamanhoMinimo(DescricaoApresentacao);
                    break;

                // Checks the minimum length first and stops on failure, so the 120-character
                // maximum applies only to a description that passed the minimum.
                case "DescricaoCompleta":
                    validationMessage = Validadores.ValidaCampoStringTamanhoMinimo(DescricaoCompleta);
                    if (validationMessage != null)
                        break;
                    validationMessage = Validadores.ValidaCampoStringTamanhoMaximo(DescricaoCompleta, 120);

                    break;

                case "SituacaoTributaria":
                    // Passes the enum's name text to the validator, as the Iat, Ippt and
                    // NegativaPositiva cases do.
                    validationMessage = Validadores.ValidaCampoStringVazio(SituacaoTributaria.ToString());
                    break;

                case "Ncm":
                    validationMessage = Validadores.ValidaCampoStringVazio(Ncm);
                    break;

                case "Iat":
                    validationMessage = Validadores.ValidaCampoStringVazio(Iat.ToString());
                    break;

                case "Ippt":
                    validationMessage = Validadores.ValidaCampoStringVazio(Ippt.ToString());
                    break;

                case "Ipi":
                    validationMessage = Validadores.ValorValido(Ipi);
                    break;

                case "RegistroMs":
                case "RegistroMsAnterior":
                    // Nothing to validate
                    break;

                case "ClasseTerapeutica":
                    // Nothing to validate
                    validationMessage = null;
                    break;

                case "UnidadeComercialFk":
                    validationMessage = Validadores.Objeto(UnidadeComercialFk);
                    break;

                case "TipoProdutoFk":
                    validationMessage = Validadores.Objeto(TipoProdutoFk);
                    break;

                case "CategoriaFk":
                    // Category is required only when IsCategoriaEnabled is true and the product
                    // type name contains "MEDICAMENTO" with that exact casing. A type named
                    // "Medicamento" therefore skips the check, as does a null type or type name.
                    if (IsCategoriaEnabled && TipoProdutoFk != null && TipoProdutoFk.NomeTipo != null && TipoProdutoFk.NomeTipo.Contains("MEDICAMENTO"))
                        validationMessage = Validadores.Objeto(CategoriaFk);
                    break;

                case "LaboratorioFk":
                    validationMessage = Validadores.Objeto(LaboratorioFk);
                    break;

                case "PrateleiraFk":
                    // Nothing to validate
                    break;
                case "Aliquota":

                    if (SituacaoTributaria != SituacaoTributariaEnum.F && SituacaoTributaria != SituacaoTributariaEnum.I && SituacaoTributaria != SituacaoTributariaEnum.N && DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorPositivoValido(DadosProdutoValidacao.Aliquota);
                    break;
                // Each DadosProduto field check from here down to DrogariaId is skipped, leaving
                // no message, when DadosProdutoValidacao is null.
                case "QtdUnidade":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorMaiorQueZeroValido(DadosProdutoValidacao.QtdUnidade);
                    break;
                case "PrecoFabrica":

                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorValidoComLimite(DadosProdutoValidacao.PrecoFabrica);


                    break;

                case "PrecoUnitario":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorMaiorQueZeroValido(DadosProdutoValidacao.PrecoUnitario);
                    break;
                case "PrecoVenda":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorPositivoValidoComLimiteMaior(DadosProdutoValidacao.PrecoVenda);
                    break;
                case "DescontoMaximo":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorValido(DadosProdutoValidacao.DescontoMaximo);
                    break;
                case "DescontoBloqueado":
                    // Nothing to validate
                    break;
                case "EstoqueMinimo":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorValido(DadosProdutoValidacao.EstoqueMinimo);
                    break;
                case "EstoqueMaximo":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValorValido(DadosProdutoValidacao.EstoqueMaximo);
                    break;
                case "NegativaPositiva":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.ValidaCampoStringVazio(DadosProdutoValidacao.NegativaPositiva.ToString());
                    break;
                case "ProdutoFk":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.Objeto(DadosProdutoValidacao.ProdutoFk);
                    break;
                case "DrogariaId":
                    if (DadosProdutoValidacao != null)
                        validationMessage = Validadores.Objeto(DadosProdutoValidacao.DrogariaId);
                    break;
                // Nothing to validate

                #region properties sem uso
                case "AliquotaImendes":
                // These names are accepted without a check. Listing them keeps them out of the
                // default branch and its Debug.Fail.
                case "AliquotaPdv":
                case "SimbPdv":
                case "AliquotaSt":
                case "CstPisCofinsEntrada":
                case "CstPisCofins":
                case "AliquotaPis":
                case "AliquotaCofins":
                case "Cst":
                case "Csosn":
                case "ReducaoBcIcms":
                case "ReducaoBcIcmsSt":
                case "Cfop":
                case "PrecoMinimo":
                case "PmcPrecoFabrica":
                case "PmcUnitario":
                case "Pmc":
                case "SecaoFk":
                case "PosicaoPrateleira":
                case "DescricaoAnterior":
                case "CfopImendes":
                case "NcmImendes":
                case "EnvioPendenteIMendes":
                case "DataEnvioIMendes":
                case "CodigoPendenteIMendes":
                case "CodigoDevolvidoIMendes":




                    break;
                #endregion
                // An unknown name gets the formatted null message, plus a Debug.Fail in DEBUG
                // builds when the ShowDataError setting is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Every branch ends here, so a null message is also passed to MensagemErroFormatada.
            // IsValidPendenciasNfe and IsValidSimplificado compare that output with null and
            // ImagesResource.AcceptSource.
            return MensagemErroFormatada(validationMessage, propertyName);
        }
    }

}
