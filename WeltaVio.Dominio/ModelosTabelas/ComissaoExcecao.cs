/*
 * Records a commission exception for one employee and one product under a sale type. Display
 * properties derive a grid label and a colour name from TipoVenda, and Ean reads the product's
 * principal barcode. Two flags hold whether the exception covers every category and whether the
 * category checkbox is enabled. Validation goes through the IDataErrorInfo indexer into
 * GetValidationError, which can only fail on FuncionarioFk and ProdutoFk.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(ComissaoExcecao))]
    [DataContract]
    [ClasseTabelaAttribute("Exceções de comissão")]
    public class ComissaoExcecao : Entidade, IDataErrorInfo {
        private bool _isGerarTodasCategoriasChecked;
        [DataMemberAttribute][Validavel][ModeloSerializavel][DataGridHeader("Funcionário", 250, "Nome")][FiltroBusca(1)] public Funcionario FuncionarioFk { get; set; }
        [DataMemberAttribute][Validavel][ModeloSerializavel] public Produto ProdutoFk { get; set; }
        [DataMemberAttribute] public TipoVendaEnum TipoVenda { get; set; }
        public string TipoVendaString { get; set; }
        private string _tipoVendaGrid;
        /// <summary>
        /// The getter recomputes the label from TipoVenda on every read, so a value stored by the
        /// setter is overwritten. CONVENIADO gives "Convênio", PRAZO gives "A prazo" and any other
        /// type gives "À vista".
        /// </summary>
        [DataMemberAttribute][DataGridHeader("Tipo", 100)]public string TipoVendaGrid {
            set {
                _tipoVendaGrid = value;
            }
            get {
                switch (TipoVenda){
                    case TipoVendaEnum.CONVENIADO:
                        _tipoVendaGrid = "Convênio";
                        break;
                    case TipoVendaEnum.PRAZO:
                        _tipoVendaGrid = "A prazo";
                        break;
                    default:
                        _tipoVendaGrid = "À vista";
                        break;
                }
                return _tipoVendaGrid;
            }
        }

        private string _tipoVendaColor;
        [DataMemberAttribute]
        public string TipoVendaColor {
            set {
                _tipoVendaColor = value;
            }
            get {
                switch (TipoVenda) {
                    case TipoVendaEnum.CONVENIADO:
                        _tipoVendaColor = "Red";
                        break;
                    case TipoVendaEnum.PRAZO:
                        _tipoVendaColor = "Blue";
                        break;
                    default:
                        _tipoVendaColor = "Green";
                        break;
                }
                return _tipoVendaColor;
            }
        }

        private bool _isCategoriaEnabled = true;
        /// <summary>
        /// Determina se o checkbox é ativo, no caso de ser gerar para todos [true]
        /// </summary>
        public bool IsCategoriaEnabled {
            get { return _isCategoriaEnabled; }
            set { _isCategoriaEnabled = value; }
        }

        /// <summary>
        /// Part of the data contract, unlike IsCategoriaEnabled, which stays local to the instance.
        /// </summary>
        [DataMemberAttribute]
        public bool IsGerarTodasCategoriasChecked {
            get { return _isGerarTodasCategoriasChecked; }
            set { _isGerarTodasCategoriasChecked = value; }
        }

        /// <summary>
        /// Returns the Ean of the first barcode whose Principal is exactly "S". It gives an empty
        /// string when there is no product or no barcode is marked. The empty setter discards any
        /// value, so bindings can write to it without effect.
        /// </summary>
        public string Ean {
            get {
                if (ProdutoFk == null) return "";
                return ProdutoFk.CodigosBarra.Any(c => c.Principal == "S") ? ProdutoFk.CodigosBarra.First(c => c.Principal == "S").Ean : "";
            }
            set{}
        }

        #region [ IDataErrorInfo ]

        public string this[string columnName] => GetValidationError(columnName);

        public string Error => null;

        #endregion

        #region [ METODOS ]
        public override string ToString() {
            return "Comissão";
        }
        #endregion

        #region [ VALIDACAO ]
        /// <summary>
        /// NomeTipoVenda has no body of its own and falls through to the product check.
        /// IsComissaoPorValor, TipoVenda and DrogariaFk always pass. Unknown names call Debug.Fail
        /// only when the ShowDataError setting reads exactly "true".
        /// </summary>
        public override string GetValidationError(string propertyName) {
            string erro = null;

            switch (propertyName) {
                case "IsComissaoPorValor":
                    break;
                case "FuncionarioFk":
                    erro = Validadores.Objeto(FuncionarioFk);
                    break;
                case "NomeTipoVenda":
                case "ProdutoFk":
                    erro = Validadores.Objeto(ProdutoFk);
                    break;
                case "TipoVenda":
                case "DrogariaFk":
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(erro, propertyName);
        }
        #endregion
    }
}
