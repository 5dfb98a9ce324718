/*
 * Defines data-contract entities for product data, a product's PBM settings, a drugstore and a
 * company, and gives each one per-property validation through IDataErrorInfo. A binding layer asks
 * the string indexer about one property name at a time. The indexer forwards the name to
 * GetValidationError, whose switch picks a Validadores rule for that property. In three of the
 * classes the result then goes through the base MensagemErroFormatada. Names without a case reach
 * a default branch that only calls Debug.Fail when the ShowDataError setting reads "true".
 * DadosProdutoPbm and Empresa also combine several per-property results into one validity flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// Holds prices, tax rates, stock limits and flags for a product, keyed by ProdutoFk and
    /// DrogariaId. Only members marked DataMember are part of the data contract.
    /// </summary>
    [KnownType(typeof (DadosProduto))]
    [DataContract]
    [ClasseTabela("Dados do produto")]
    public class DadosProduto : Entidade, IDataErrorInfo
    {
        private string _descricaoCompletaHighlighted;

        /// <summary>
        /// The getter turns an unset value into an empty string, so bindings and concatenation
        /// never see null. The property has no DataMember, so it is not serialized.
        /// </summary>
        public string DescricaoCompletaHighlighted
        {
            get { return _descricaoCompletaHighlighted ?? ""; }
            set { _descricaoCompletaHighlighted = value; }
        }

        /// <summary>
        /// Validavel is the marker that reflection code, such as
        /// DadosProdutoPbm.ValidatedProperties, uses to choose which properties to check.
        /// DataMember places the value in the serialized contract.
        /// </summary>
        [Validavel]
        [DataMember]
        public decimal Aliquota { get; set; }
        [Validavel]
        [DataMember]
        public decimal AliquotaImendes { get; set; }
        [Validavel]
        [DataMember]
        public int QtdUnidade { get; set; }
        [Validavel]
        [DataMember]
        public decimal PrecoFabrica { get; set; }
        [Validavel]
        [DataMember]
        public decimal PercentualVenda { get; set; }

        [Validavel]
        [DataMember]
        public decimal PrecoUnitario { get; set; }

        [Validavel]
        [DataMember]
        public decimal PrecoVenda { get; set; }

        [Validavel]
        [DataMember]
        public decimal PmcPrecoFabrica { get; set; }
        [Validavel]
        [DataMember]
        public decimal PmcUnitario { get; set; }
        [Validavel]
        [DataMember]
        public decimal Pmc { get; set; }
        [Validavel]
        [DataMember]
        public decimal DescontoMaximo { get; set; }
        /// <summary>
        /// DescontoBloqueado has no Validavel marker, but GetValidationError still has an empty
        /// case for it, so asking for it never reaches the default branch.
        /// </summary>
        [DataMember]
        public bool DescontoBloqueado { get; set; }
        [Validavel]
        [DataMember]
        public int EstoqueMinimo { get; set; }
        [Validavel]
        [DataMember]
        public int EstoqueMaximo { get; set; }
        [DataMember]
        public bool Fracionado { get; set; }
        [Validavel]
        [DataMember]
        public ListaEnum NegativaPositiva { get; set; }
        [DataMember]
        public bool PrecoMonitorado { get; set; }
        [DataMember]
        public bool FezPedido { get; set; }
        [DataMember]
        public DateTime? DataPedido { get; set; }
        [DataMember]
        public decimal PrecoUltimaCompra { get; set; }
        [DataMember]
        public bool PrecoFixo { get; set; }
        [Validavel]
        [DataMember]
        public decimal AliquotaPdv { get; set; }
        [Validavel]
        [DataMember]
        public string SimbPdv { get; set; }
        [Validavel]
        [DataMember]
        public decimal AliquotaSt { get; set; }
        [Validavel]
        [DataMember]
        public string CstPisCofinsEntrada { get; set; }
        [Validavel]
        [DataMember]
        public string CstPisCofins { get; set; }
        [Validavel]
        [DataMember]
        public decimal AliquotaPis { get; set; }
        [Validavel]
        [DataMember]
        public decimal AliquotaCofins { get; set; }
        [Validavel]
        [DataMember]
        public string Cst { get; set; }
        [Validavel]
        [DataMember]
        public string Csosn { get; set; }
        [Validavel]
        [DataMember]
        public decimal ReducaoBcIcms { get; set; }
        [Validavel]
        [DataMember]
        public decimal ReducaoBcIcmsSt { get; set; }

        private Produto _produtoFk;
        [Validavel]
        [DataMember]
        public Produto ProdutoFk
        {
            get { return _produtoFk; }
            // Assigning a product also points that product's DadosProdutoValidacao back at this
            // instance, so each object can reach the other.
            set 
            { 
                _produtoFk = value;
                // The check reads the property after the field is set, so assigning null only
                // clears this side of the link. A product linked earlier is not changed.
                if (ProdutoFk != null)
                    ProdutoFk.DadosProdutoValidacao = this;
            }
        }
        [Validavel]
        [DataMember]
        public int DrogariaId { get; set; }
        /// <summary>
        /// These members have no DataMember, so their values stay on the local instance and are
        /// dropped whenever the object crosses a serialization boundary.
        /// </summary>
        public bool Marcado { get; set; }
        public decimal NovoPrecoCompra { get; set; }
        public bool UsuarioAlterouPrecoEmMudarQtdePreco;

        public string CodigoBarra { get; set; }

        /// <summary>
        /// IDataErrorInfo indexer. Bindings pass a property name and show any non-empty text it
        /// returns as that field's error.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Returning null means the object reports no error of its own. All errors are reported per
        /// property through the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Overrides the base entry point. The switch picks one rule per property name, and the
        /// result is always wrapped by MensagemErroFormatada with the property name.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            // Starts as an empty string, so properties that have an empty case send "" to the
            // formatter.
            string result = "";
            switch (propertyName)
            {
                case "Aliquota":
                    result = Validadores.ValorPositivoValido(Aliquota);
                    break;
                case "QtdUnidade":
                    result = Validadores.ValorMaiorQueZeroValido(QtdUnidade);
                    break;
                case "PrecoFabrica":
                    result = Validadores.ValorValido(PrecoFabrica);
                    break;
                case "PrecoUnitario":
                    result = Validadores.ValorValido(PrecoUnitario);
                    break;
                case "PrecoVenda":
                    result = Validadores.ValorValido(PrecoVenda);
                    break;
                case "DescontoMaximo":
                    result = Validadores.ValorValido(DescontoMaximo);
                    break;
                case "DescontoBloqueado":
                    break;
                case "EstoqueMinimo":
                    result = Validadores.ValorValido(EstoqueMinimo);
                    break;
                case "EstoqueMaximo":
                    result = Validadores.ValorValido(EstoqueMaximo);
                    break;
                case "NegativaPositiva":
                    // For an enum, ToString gives the member name, or the number when the value is
                    // undefined. The text passed to ValidaCampoStringVazio is therefore never
                    // empty.
                    result = Validadores.ValidaCampoStringVazio(NegativaPositiva.ToString());
                    break;
                case "ProdutoFk":
                    result = Validadores.Objeto(ProdutoFk);
                    break;
                case "DrogariaId":
                    // The int is passed to the same Objeto check that ProdutoFk uses.
                    result = Validadores.Objeto(DrogariaId);
                    break;
                case "PercentualVenda":
                    result = Validadores.ValorMaiorQueZeroValido(PercentualVenda);
                    break;
                // The tax fields from here down are listed only so that they bypass the default
                // branch. None of them has a rule.
                case "AliquotaImendes":
                    break;
                case "AliquotaPdv":
                    break;
                case "SimbPdv":
                    break;
                case "AliquotaSt":
                    break;
                case "CstPisCofinsEntrada":
                    break;
                case "CstPisCofins":
                    break;
                case "AliquotaPis":
                    break;
                case "AliquotaCofins":
                    break;
                case "Cst":
                    break;
                case "Csosn":
                    break;
                case "ReducaoBcIcms":
                    break;
                case "ReducaoBcIcmsSt":
                    break;
                default:
                    // Validavel properties with no case here, such as Pmc, PmcUnitario and
                    // PmcPrecoFabrica, end up in this branch. The debug assertion is raised only
                    // when the configuration value is exactly "true". Either way, the method
                    // returns the formatted empty result.
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(result, propertyName);
        }
    }

    /// <summary>
    /// PBM limits for one product: minimum and maximum discount and sale value, linked to a Pbm and
    /// a Produto. Unlike the other classes it has no ClasseTabela attribute, and its validation is
    /// private and returns raw text instead of using MensagemErroFormatada.
    /// </summary>
    [KnownType(typeof (DadosProdutoPbm))]
    [DataContract]
    public class DadosProdutoPbm : Entidade, IDataErrorInfo
    {
        [Validavel]
        [DataMember]
        public decimal DescontoMinimo { get; set; }

        [Validavel]
        [DataMember]
        public decimal DescontoMaximo { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorVendaMinimo { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorVendaMaximo { get; set; }

        [DataMember]
        [Validavel]
        public Pbm PbmFk { get; set; }
        [DataMember]
        [Validavel]
        public Produto ProdutoFk { get; set; }
    
        /// <summary>
        /// Forwards to the private GetValidationError. An empty string means the property passed.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Passes only when every Validavel property returns exactly "". For example, if PbmFk is
        /// unset and Objeto returns any text for it, IsValid is false, whatever the other values
        /// are.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                foreach (string propertyName in ValidatedProperties)
                    if (GetValidationError(propertyName) != "")
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Rebuilt on each access. It reflects over the runtime type rather than the declared one,
        /// so any Validavel property on a subclass is included too.
        /// </summary>
        private List<String> ValidatedProperties
        {
            get
            {
                // Calls GetPropertyDescriptors on ClasseGenericaReflection<> closed over this
                // object's full type name. The result is cast to the standard
                // PropertyDescriptorCollection.
                var classeGenericaFactory = new ClasseGenericaFactory();

                var properties =
                    (System.ComponentModel.PropertyDescriptorCollection)
                        classeGenericaFactory.InvocarMetodoClasseGenerica(GetType().FullName,
                            typeof (ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);
                // Keeps only the descriptors marked Validavel and returns their names. In this
                // class those names are the six properties the switch below handles.
                return Util.Reflection.AttributesRetrieve.GetDataMemberAttributes(properties,
                        Util.Reflection.TipoAtributoEnum.Validavel);
            }
        }

        /// <summary>
        /// Not an override, so code that calls the base GetValidationError through an Entidade
        /// reference does not reach this method.
        /// </summary>
        private String GetValidationError(String propertyName)
        {
            string result = "";
            // A new Validadores instance is created for each call with the text "Erro!". The other
            // classes call Validadores members without creating one.
            var validadores = new Validadores("Erro!");

            switch (propertyName)
            {
                case "DescontoMinimo":
                    result = validadores.ValorValido(DescontoMinimo);
                    break;
                case "DescontoMaximo":
                    result = validadores.ValorValido(DescontoMaximo);
                    break;
                case "ValorVendaMinimo":
                    result = validadores.ValorValido(ValorVendaMinimo);
                    break;
                case "ValorVendaMaximo":
                    result = validadores.ValorValido(ValorVendaMaximo);
                    break;
                case "PbmFk":
                    result = validadores.Objeto(PbmFk);
                    break;
                case "ProdutoFk":
                    result = validadores.Objeto(ProdutoFk);
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // A null from a validator becomes "", so IsValid counts it as a pass.
            return result ?? "";
        }
    }


    /// <summary>
    /// A drugstore record with identity, address, contact, integration paths and display settings.
    /// Three of its fields are marked as grid columns and search filters.
    /// </summary>
    [KnownType(typeof(Drogaria))]
    [DataContract]
    [ClasseTabela("Drogaria")]
    public class Drogaria : EntidadeCamposComuns, IDataErrorInfo
    {
        /// <summary>
        /// Returns the fixed type label, not any of the instance's values.
        /// </summary>
        public override string ToString()
        {
            return "Drogaria";
        }

        /// <summary>
        /// DataGridHeader supplies a column caption and a width. FiltroBusca gives each of the
        /// three searchable fields a distinct number.
        /// </summary>
        [DataGridHeader("Razão social", 180)]
        [Validavel]
        [DataMember]
        [FiltroBusca(2)]
        public string RazaoSocial { get; set; }
        [DataGridHeader("Nome fantasia", 140)]
        [Validavel]
        [DataMember]
        [FiltroBusca(1)]
        public string NomeFantasia { get; set; }
        [DataGridHeader("CNPJ", 120)]
        [Validavel]
        [DataMember]
        [FiltroBusca(3)]
        public string Cnpj { get; set; }
        [Validavel]
        [DataMember]
        public string Iestadual { get; set; }
        [Validavel]
        [DataMember]
        public string Imunicipal { get; set; }
        [Validavel]
        [DataMember]
        public string Endereco { get; set; }
        [DataMember]
        public string ComplementoEndereco { get; set; }
        [Validavel]
        [DataMember]
        public string NumeroEndereco { get; set; }
        [Validavel]
        [DataMember]
        public string Cep { get; set; }
        [Validavel]
        [DataMember]
        public string Contato { get; set; }
        [Validavel]
        [DataMember]
        public string CpfContato { get; set; }
        [Validavel]
        [DataMember]
        public string Telefone { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [Validavel]
        [DataMember]
        public string Email { get; set; }
        [Validavel]
        [DataMember]
        public TipoDrogariaEnum TipoDrogaria { get; set; }
        [DataMember]
        public string Site { get; set; }
        [DataMember]
        public string Crt { get; set; }
        /// <summary>
        /// ContadorFk and RedeAdquirenteFk are marked Validavel, but their cases below are empty,
        /// so they always pass.
        /// </summary>
        [DataMember] [Validavel]
        public Contador ContadorFk { get; set; }

        /// <summary>
        /// Kept in the data contract but left out of Newtonsoft JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [DataMember]
        public SoftwareHouse SoftwareHouseFk { get; set; }
        [DataMember]
        [Validavel]
        public RedeAdquirente RedeAdquirenteFk { get; set; }
        [DataMember]
        public AutorizadoraEnum Autorizadora { get; set; }
        [DataMember]
        public bool UtilizaSngpc { get; set; }
        [DataMember]
        public string UrlApi { get; set; }
        [DataMember]
        public string UrlHub { get; set; }

        [DataMember]
        public string PathIntegrador { get; set; }

        [DataMember]
        public string PathDropbox { get; set; }
        [DataMember]
        public string PathDropboxNotificacoes { get; set; }
        [DataMember]
        public string GuidU { get; set; }

        [DataMember]
        [Validavel]
        public string ApelidoLoja { get; set; }

        [DataMember]
        public CorEnum CorValue { get; set; }
        [DataMember]
        [Validavel]
        public string Cor { get; set; }

        [DataMember]
        public bool ProgramaConcessaoCreditosDf { get; set; }

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Starts from null. Every case that sets no message gives MensagemErroFormatada a null
        /// result.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string result = null;

            switch (propertyName)
            {
                case "RazaoSocial":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    // Only RazaoSocial returns early: its message gets " Razão social" appended
                    // and skips MensagemErroFormatada.
                    if (result != null)
                        return result + " Razão social";
                    break;
                case "NomeFantasia":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(NomeFantasia);
                    break;
                case "Cnpj":
                    result = Validadores.Cnpj(Cnpj);
                    break;
                case "Iestadual":
                    result = Validadores.ValidaCampoStringVazio(Iestadual);
                    break;
                case "Imunicipal":
                    break;
                case "Endereco":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(Endereco);
                    break;
                case "ComplementoEndereco":
                    result = Validadores.ValidaCampoStringVazio(ComplementoEndereco);
                    break;
                case "NumeroEndereco":
                    result = Validadores.ValidaCampoStringVazio(NumeroEndereco);
                    break;
                case "Cep":
                    result = Validadores.Cep(Cep);
                    break;
                case "Contato":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(Contato);
                    break;
                case "CpfContato":
                    result = Validadores.Cpf(CpfContato);
                    break;
                case "Telefone":
                    // Telefone is checked with the Celular rule, unlike Empresa, which uses
                    // Telefone.
                    result = Validadores.Celular(Telefone);
                    break;
                case "TipoDrogaria":
                    result = Validadores.ValidaCampoStringVazio(TipoDrogaria.ToString());
                    break;
                case "Email":
                    result = Validadores.Email(Email);
                    break;
                case "BairroFk":
                    // BairroFk is not declared in this class, so it comes from
                    // EntidadeCamposComuns.
                    result = Validadores.Objeto(BairroFk);
                    break;
                case "ContadorFk":
                    break;
                case "RedeAdquirenteFk":
                    break;
                case "PathIntegrador":
                    // The integrator path is required only when TipoDrogaria is FILIAL. For any
                    // other type it passes even when empty.
                    if(TipoDrogaria == TipoDrogariaEnum.FILIAL)
                        result = Validadores.ValidaCampoStringVazio(PathIntegrador);
                    break;
                case "Situacao":
                    break;
                case "Cor":
                    // A colour counts as chosen when it is non-empty and not "Transparent". In
                    // that case ApelidoLoja must be filled.
                    if (!string.IsNullOrEmpty(Cor) && Cor != "Transparent")
                    {
                        result = !string.IsNullOrEmpty(ApelidoLoja) ? null : "Quando a cor é selecionada, o apelido loja é obrigatório";
                    }
                    break;
                case "ApelidoLoja":
                    // The mirror rule of the Cor case. Whichever of the two fields the binding
                    // asks about shows the mismatch. For example, Cor="Red" with ApelidoLoja=""
                    // gives an error on Cor, while ApelidoLoja itself passes.
                    if (!string.IsNullOrEmpty(ApelidoLoja))
                    {
                        if (string.IsNullOrEmpty(Cor) || Cor == "Transparent")
                        {
                            result = "Quando o apelido loja é inserido, a cor é obrigatória";
                        }
                    }

                    break;
                case "CorValue":
                    break;
                case "NomeCor":
                    break;
                // Both names share one rule: an error only when exactly one path is filled.
                // PathDropbox="x" with an empty PathDropboxNotificacoes gives the message on both
                // fields. Both empty or both filled gives null.
                case "PathDropbox":
                case "PathDropboxNotificacoes":
                    if (!string.IsNullOrEmpty(PathDropbox) && string.IsNullOrEmpty(PathDropboxNotificacoes))
                        result = "Preencha os dois paths de dropbox";
                    if (string.IsNullOrEmpty(PathDropbox) && !string.IsNullOrEmpty(PathDropboxNotificacoes))
                        result = "Preencha os dois paths de dropbox";
                    break;
                case "GuidU":
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Every other case, including the empty ones and the default, gets its message
            // formatted with the property name.
            return MensagemErroFormatada(result, propertyName);
        }
    }

    /// <summary>
    /// A company record with registry numbers, address, contacts and flags for agreement, credit
    /// and carrier use. Three fields are marked as grid columns and search filters.
    /// </summary>
    [KnownType(typeof (Empresa))]
    [DataContract]
    [ClasseTabela("Empresas")]
    public class Empresa : EntidadeCamposComuns, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Empresa";
        }

        [DataGridHeader("Razão social", 180)]
        [Validavel]
        [DataMember]
        [FiltroBusca(1)]
        public string RazaoSocial { get; set; }
        /// <summary>
        /// CustomValidation marks the same three properties that ValidatedPropertiesConvenioPbm
        /// lists: NomeFantasia, DiaFechamento and DiaRecebimento.
        /// </summary>
        [DataGridHeader("Nome fantasia", 140)]
        [CustomValidation]
        [Validavel]
        [DataMember]
        [FiltroBusca(2)]
        public string NomeFantasia { get; set; }
        [DataGridHeader("CNPJ", 120)]
        [Validavel]
        [DataMember]
        [FiltroBusca(3)]
        public string Cnpj { get; set; }
        [DataMember]
        public string Cpf { get; set; }
        [Validavel]
        [DataMember]
        public string Iestadual { get; set; }
        [Validavel]
        [DataMember]
        public string Imunicipal { get; set; }
        [Validavel]
        [DataMember]
        public string Endereco { get; set; }
        [Validavel]
        [DataMember]
        public string Numero { get; set; }
        [DataMember]
        public string Complemento { get; set; }
        [Validavel]
        [DataMember]
        public string Cep { get; set; }
        [Validavel]
        [DataMember]
        public string Contato { get; set; }
        [Validavel]
        [DataMember]
        public string Telefone { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [Validavel]
        [DataMember]
        public string Sac { get; set; }
        [Validavel]
        [DataMember]
        public string Email { get; set; }
        [Validavel]
        [DataMember]
        public bool Conveniada { get; set; }
        [Validavel]
        [DataMember]
        public bool IsCrediario { get; set; }
        [CustomValidation]
        [DataMember]
        [Validavel]
        public int DiaFechamento { get; set; }
        [CustomValidation]
        [DataMember]
        [Validavel]
        public int DiaRecebimento { get; set; }
        [DataMember]
        public bool IsTransportadora { get; set; }

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// A fixed list of the properties checked for a PBM agreement company. A new array is built
        /// on each access.
        /// </summary>
        private string[] ValidatedPropertiesConvenioPbm
        {
            get
            {
                return new[]
                {
                    "NomeFantasia",
                    "DiaRecebimento",
                    "DiaFechamento"
                };
            }
        }

        /// <summary>
        /// Passes when each listed property returns either null or the ImagesResource.AcceptSource
        /// value. Any other text fails.
        /// </summary>
        public virtual bool IsEmpresaConvenioPbmValid
        {
            get
            {
                // GetValidationError runs twice for each property, once for each comparison. Rules
                // must give the same result on repeated calls for this check to hold.
                foreach (string propertyName in ValidatedPropertiesConvenioPbm)
                    if (GetValidationError(propertyName) != null && GetValidationError(propertyName) != Util.Resources.ImagesResource.AcceptSource)
                        return false;

                return true;
            }
        }

        public override string GetValidationError(string propertyName)
        {
            string result = null;

            switch (propertyName)
            {
                case "RazaoSocial":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    break;
                case "NomeFantasia":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(NomeFantasia);
                    break;
                case "Cnpj":
                // Cnpj and Cpf share one case label, and the inner checks route each name to its
                // own rule.
                case "Cpf":
                    if (propertyName == "Cnpj")
                        result = Validadores.Cnpj(Cnpj);
                    if (propertyName == "Cpf")
                        result = Validadores.Cpf(Cpf);
                    break;
                case "Iestadual":
                    result = Validadores.ValidaCampoStringVazio(Iestadual);
                    break;
                case "Imunicipal":
                    result = Validadores.ValidaCampoStringVazio(Imunicipal);
                    break;
                case "Endereco":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(Endereco);
                    break;
                case "Numero":
                    result = Validadores.ValidaCampoStringVazio(Numero);
                    break;
                case "Complemento":
                    result = Validadores.ValidaCampoStringVazio(Complemento);
                    break;
                case "Cep":
                    result = Validadores.Cep(Cep);
                    break;
                case "Contato":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(Contato);
                    break;
                case "Telefone":
                    result = Validadores.Telefone(Telefone);
                    break;
                case "Fax":
                    // Fax goes through the same Telefone rule as the main phone number.
                    result = Validadores.Telefone(Fax);
                    break;
                case "Sac":
                    result = Validadores.Sac(Sac);
                    break;
                case "Email":
                    result = Validadores.Email(Email);
                    break;
                case "Conveniada":
                // The two flags are listed with an explicit null so that they pass and stay out of
                // the default branch.
                case "IsCrediario":
                    result = null; // Ignore
                    break;
                case "DiaFechamento":
                    result = Validadores.DiaValido(DiaFechamento);
                    break;
                case "DiaRecebimento":
                    result = Validadores.DiaValido(DiaRecebimento);
                    break;
                case "BairroFk":
                    result = Validadores.Objeto(BairroFk);
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // All paths, the default included, reach this formatter. The Empresa and Drogaria
            // results always go through it, except the early RazaoSocial return in Drogaria.
            return MensagemErroFormatada(result, propertyName);
        }
    }
}
