/*
 * Holds a promotion record as a data contract: its date range, discount values, links to product,
 * product type and category, and quantity. It also derives display-only status text, colours and
 * image paths from DataFim and Situacao. Validation goes through the IDataErrorInfo indexer, which
 * passes each property name to GetValidationError. That method picks a rule by name and returns
 * the result through MensagemErroFormatada. Several rules read other properties; for example,
 * Quantidade decides whether PorcDesconto or ValorPromocaoQuantidade is checked. So the result for
 * one property depends on the current values of others.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Promocao))]
    [DataContract]
    [ClasseTabela("Promoções")]
    public class Promocao : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Both dates start at the same moment, so a new promotion is a one-day range. That range
        /// passes the rule that DataFim must not be before DataInicio, and StatusPromocao reads
        /// "Ativa" on that day.
        /// </summary>
        public Promocao()
        {
            DataInicio = DateTime.Now;
            DataFim = DateTime.Now;
            Quantidade = 0;
        }

        public override string ToString()
        {
            return "Promoção";
        }

        public string StatusPromocao
        {
            get
            {
                // Compares dates only, so a promotion ending today stays "Ativa" for the whole
                // day, unlike Status, which compares the full DateTime.
                if (DataFim.Date < DateTime.Now.Date)
                {
                    return "Expirou";
                }
                return "Ativa";
            }
        }

        public bool Vencida
        {
            // Uses the same date-only rule as StatusPromocao: a DataFim of today gives false, and
            // one of yesterday gives true.
            get { return DataFim.Date < DateTime.Now.Date; }
        }

        public string PromoColor
        {
            get
            {
                // Colour string for binding; promotions flagged PromoCliente get the highlight,
                // all others get "Transparent".
                if (PromoCliente)
                    return "#295baa";
                return "Transparent";
            }
        }

        /// <summary>
        /// Starts true, so by default a category is required whenever no product is chosen (see the
        /// CategoriaFk rule).
        /// </summary>
        private bool _isCategoriaEnabled = true;

        [DataMember]
        [Validavel]
        public DateTime DataInicio { get; set; }

        [DataMember]
        [Validavel]
        public DateTime DataFim { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorDesconto { get; set; }

        [DataMember]
        [Validavel]
        public decimal PorcDesconto { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorPromocao { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorPromocaoQuantidade { get; set; }

        [DataMember]
        [Validavel]
        public TipoPromocaoEnum TipoPromocao { get; set; }

        [DataMember]
        [Validavel]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        [Validavel]
        public TipoProduto TipoProdutoFk { get; set; }

        [DataMember]
        [Validavel]
        public Categoria CategoriaFk { get; set; }

        [DataMember]
        [Validavel]
        public int Quantidade { get; set; }

        [DataMember] public int QuantidadeLimitada { get; set; }

        [DataMember]
        [Validavel]
        public int DrogariaId { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [DataMember] public bool PromoCliente { get; set; }

        [DataMember] public SituacaoEnum Situacao { get; set; }

        public string DescricaoCompleta
        {
            get
            {
                // Returns an empty string rather than null when there is no product; when the
                // product has bar codes, the first one's Ean is appended after " - ".
                if (ProdutoFk != null)
                {
                    var descricao = ProdutoFk.DescricaoCompleta;

                    if (ProdutoFk.CodigosBarra != null && ProdutoFk.CodigosBarra.Any())
                    {
                        descricao += " - " + ProdutoFk.CodigosBarra.First().Ean;
                    }
                    return descricao;
                }
                return "";
            }
        }

        public bool IsCategoriaEnabled
        {
            get { return _isCategoriaEnabled; }
            set { _isCategoriaEnabled = value; }
        }

        /// <summary>
        /// When true, the ProdutoFk/TipoProdutoFk rule in GetValidationError is skipped entirely.
        /// </summary>
        public bool IsTodosTiposChecked { get; set; }

        /// <summary>
        /// The text stored here is only returned while the promotion counts as active; otherwise
        /// the getter returns "INATIVA" whatever was set.
        /// </summary>
        private string _status = "ATIVA";
        public string Status
        {
            get
            {          
                // && binds tighter than ||, so this reads as: expired by full timestamp, OR
                // Situacao is neither ATIVO nor the enum's default. An unset Situacao counts as
                // active. Because the time is compared, a DataFim at midnight today is already
                // earlier than Now for the rest of the day.
                if (DataFim < DateTime.Now || Situacao != SituacaoEnum.ATIVO && Situacao != default(SituacaoEnum))
                    return "INATIVA";
                return _status;
            }
            set { _status = value; }
        }

        private string _statusColor = "#bdd747";
        public string StatusColor
        {
            get
            {      
                // Same inactive condition as Status; it returns the red colour instead of the
                // stored one.
                if (DataFim < DateTime.Now || Situacao != SituacaoEnum.ATIVO && Situacao != default(SituacaoEnum))
                    return "#db4132";
                return _statusColor;
            }
            set { _statusColor = value; }
        }

        public string StatusQtdeUtilizada
        {
            get;
            set;
        }

        private string _statusSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/checked-green.png";
        public string StatusSource
        {
            get
            {
                // Same inactive condition as Status; it returns the close image path instead of
                // the stored one.
                if (DataFim < DateTime.Now || Situacao != SituacaoEnum.ATIVO && Situacao != default(SituacaoEnum))
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/close.png";
                return _statusSource;
            }
            set { _statusSource = value; }
        }

        /// <summary>
        /// IDataErrorInfo indexer; every per-property lookup is answered by GetValidationError.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Always null, so no object-level error is ever reported; only per-property messages
        /// exist.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;
            switch (propertyName)
            {
                case "DrogariaFk":
                    break;
                // Both date cases run the same cross-check after the field check, so one bad pair
                // flags both fields. For example, DataInicio on the 10th and DataFim on the 9th
                // gives the message for each.
                case "DataInicio":
                    error = Validadores.ValidaCampoData(DataInicio);
                    if (error == null)
                        error = DataFim.Date < DataInicio.Date ? "Data inicial deve ser menor que a data final." : null;
                    break;

                case "DataFim":
                    error = Validadores.ValidaCampoData(DataFim);
                    if (error == null)
                        error = DataFim.Date < DataInicio.Date ? "Data inicial deve ser menor que a data final." : null;
                    break;

                case "ValorDesconto":
                    error = Validadores.ValorValido(ValorDesconto);
                    break;

                case "PorcDesconto":
                    // The percentage must be above zero only when Quantidade is 0 or 1. From 2 up,
                    // ValorPromocaoQuantidade is checked instead (see the case below).
                    if (Quantidade < 2)
                        error = Validadores.ValorMaiorQueZeroValido(PorcDesconto);
                    break;

                case "ValorPromocao":
                    error = Validadores.ValorValido(ValorPromocao);
                    break;

                case "ValorPromocaoQuantidade":
                    if (Quantidade > 1)
                        error = Validadores.ValorMaiorQueZeroValido(ValorPromocaoQuantidade);
                    break;

                case "TipoPromocao":
                    // The enum is turned into its name first, so the empty-string check runs on
                    // that text.
                    error = Validadores.ValidaCampoStringVazio(TipoPromocao.ToString());
                    break;

                case "ProdutoFk":
                case "TipoProdutoFk":
                    // The rule is skipped when all types are checked. Otherwise both objects are
                    // checked, and if either check returns null, no error is set. If both messages
                    // are non-empty, the type message overwrites the product message.
                    if (IsTodosTiposChecked) break;
                    var validaProduto = Validadores.Objeto(ProdutoFk);
                    var validaTipoProduto = Validadores.Objeto(TipoProdutoFk);
                    if (validaProduto == null || validaTipoProduto == null) break;
                    if (!string.IsNullOrEmpty(validaProduto))
                        error = validaProduto;
                    if (!string.IsNullOrEmpty(validaTipoProduto))
                        error = validaTipoProduto;
                    break;

                case "CategoriaFk":
                    // A category is required only while IsCategoriaEnabled is true and no product
                    // is chosen.
                    if (IsCategoriaEnabled && ProdutoFk == null)
                        error = Validadores.Objeto(CategoriaFk);
                    break;

                case "Quantidade":
                case "QuantidadeLimitada":
                    // One expression serves both quantity fields, picked by name: 0 passes and -1
                    // gives the message.
                    error = (propertyName == "Quantidade" ? Quantidade : QuantidadeLimitada) < 0 ? "Quantidade deve ser maior ou igual a zero" : null;
                    break;

                case "DrogariaId":
                    error = Validadores.Objeto(DrogariaId);
                    break;

                // These names are accepted with no error, so they never reach the default branch.
                case "QuantidadeUtilizada":
                case "Status":
                case "StatusColor":
                case "StatusSource":
                    break;

                default:
                    // Unknown names give no error, and they raise Debug.Fail only when the
                    // "ShowDataError" setting returns "true".
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
