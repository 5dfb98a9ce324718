/*
 * Describes a commission for a Funcionario, paid as a percentage or a fixed value and linked to a
 * product type, category and product over a start and validity date. The constructor fills a
 * one-month period, and Status compares it with today. Recomputed properties turn TipoVenda and
 * the product's barcodes into grid text, color names and an EAN. GetValidationError, reached
 * through the IDataErrorInfo indexer, cross-checks the dates and lets IsComissaoPorValor pick
 * which amount is checked.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Comissao))]
    [DataContract]
    [ClasseTabela("Comissões")]
    public class Comissao : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Starts at the current local time and ends one calendar month later. AddMonths clamps the
        /// day, so a start on day 31 ends on the last day of a shorter next month, at the same time
        /// of day.
        /// </summary>
        public Comissao()
        {
            DataInicio = DateTime.Now;
            DataValidade = DataInicio.AddMonths(1);
        }

        public override string ToString()
        {
            return "Comissão";
        }

        /// <summary>
        /// Ativa needs DataInicio not after DataValidade, compared with time, and DataValidade's
        /// date not before today. Time is ignored in the second test, so a validity of today at
        /// 00:00 stays Ativa all day. A future start also counts as Ativa.
        /// </summary>
        public string Status
        {
            get
            {
                if(DataInicio <= DataValidade && DataValidade.Date >= DateTime.Now.Date) return "Ativa";

                return "Expirou";
            }
        } 

        [DataGridHeader("%", 40)]
        [DataMember]
        [Validavel]
        public decimal ComissaoPorc { get; set; }

        /// <summary>
        /// Picks which amount goes through ValorMaiorQueZeroValido: ComissaoPorc when false,
        /// ValorComissao when true. The other amount is not checked.
        /// </summary>
        [DataMember]
        [Validavel]
        public bool IsComissaoPorValor { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorComissao { get; set; }

        [DataGridHeader("Data inicial", 100)]
        [DataMember]
        public System.DateTime DataInicio { get; set; }

        [DataGridHeader("Data de validade", 100)]
        [DataMember]
        public System.DateTime DataValidade { get; set; }

        [DataGridHeader("Funcionário", 250, "Nome")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        [FiltroBusca(1)]
        public Funcionario FuncionarioFk { get; set; }

        [DataGridHeader("Tipo", 100, "NomeTipo")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        public TipoProduto TipoProdutoFk { get; set; }

        [DataGridHeader("Categoria", 100, "NomeCategoria")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        public Categoria CategoriaFk { get; set; }

        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public TipoVendaEnum TipoVenda { get; set; }

        public string TipoVendaString { get; set; }


        /// <summary>
        /// The getter overwrites this field on every read, so a value assigned through the setter,
        /// deserialization included, is replaced by the text derived from TipoVenda.
        /// </summary>
        private string _tipoVendaGrid;
        [DataGridHeader("Tipo", 100)]
        [DataMember]
        public string TipoVendaGrid
        {
            get
            {
                // CONVENIADO maps to "Convênio", PRAZO to "A prazo", and every other TipoVenda
                // value to "À vista".
                switch (TipoVenda)
                {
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
            set { _tipoVendaGrid = value; }
        }

        /// <summary>
        /// Uses the same recompute-on-read pattern as TipoVendaGrid: Red for CONVENIADO, Blue for
        /// PRAZO, Green otherwise.
        /// </summary>
        private string _tipoVendaColor;
        [DataMember]
        public string TipoVendaColor
        {
            get
            {
                switch (TipoVenda)
                {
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
            set { _tipoVendaColor = value; }
        }

        [DataMember]
        public string GrupoComissaoGrid { get; set; }

        /// <summary>
        /// Starts true on construction and carries no DataMember.
        /// </summary>
        private bool _isCategoriaEnabled = true;
        public bool IsCategoriaEnabled
        { get { return _isCategoriaEnabled; } set { _isCategoriaEnabled = value; } }

        private bool _isGerarTodasCategoriasChecked;
        [DataMember]
        public bool IsGerarTodasCategoriasChecked
        { get { return _isGerarTodasCategoriasChecked; } set { _isGerarTodasCategoriasChecked = value; } }


        /// <summary>
        /// Returns the Ean of the first barcode in ProdutoFk.CodigosBarra whose Principal is "S".
        /// Returns an empty string when there is no product or no such barcode. CodigosBarra must
        /// be non-null whenever ProdutoFk is set.
        /// </summary>
        public string Ean
        {
            get
            {

                if (ProdutoFk != null && ProdutoFk.CodigosBarra.Any(c => c.Principal == "S"))
                    return ProdutoFk.CodigosBarra.First(c => c.Principal == "S").Ean;

                return "";
            }

            set { }
        } 

        #region validacao

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error { get { return null; } }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                // Each date first gets ValidaCampoData, and only if that passes is the pair
                // compared. Both cases share one message, so it shows on either field. Equal dates
                // pass.
                case "DataInicio":
                    error = Validadores.ValidaCampoData(DataInicio);
                    if (error == null)
                        error = DataValidade < DataInicio ? "Data inicial deve ser menor que a data final." : null;

                    break;
                case "DataValidade":
                    error = Validadores.ValidaCampoData(DataValidade);
                    if (error == null)
                        error = DataValidade < DataInicio ? "Data inicial deve ser menor que a data final." : null;
                    break;
                case "IsComissaoPorValor":
                case "DrogariaFk":
                    break;
                case "ComissaoPorc":
                    if (!IsComissaoPorValor)
                        error = Validadores.ValorMaiorQueZeroValido(ComissaoPorc);
                    break;
                case "ValorComissao":
                    if (IsComissaoPorValor)
                        error = Validadores.ValorMaiorQueZeroValido(ValorComissao);
                    break;
                case "FuncionarioFk":
                    error = Validadores.Objeto(FuncionarioFk);
                    break;
                // Sets error only when both Validadores.Objeto calls return non-null. The type's
                // non-empty message then wins over the product's, and if both are empty strings,
                // error stays null.
                case "TipoProdutoFk":
                    string produtoObjErr = Validadores.Objeto(ProdutoFk);
                    string tipoProdutoObjErr = Validadores.Objeto(TipoProdutoFk);

                    if (produtoObjErr != null && tipoProdutoObjErr != null)
                    {
                        if (!string.IsNullOrEmpty(produtoObjErr))
                            error = produtoObjErr;

                        if (!string.IsNullOrEmpty(tipoProdutoObjErr))
                            error = tipoProdutoObjErr;
                    }

                    break;
                // ProdutoFk is covered by the TipoProdutoFk case, so neither it nor CategoriaFk
                // gets a check of its own.
                case "CategoriaFk":
                case "ProdutoFk":
                case "NomeTipoVenda":
                    break;
                case "TipoVenda":
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true") // Verifica flag no App.Config para realizar o Debug.Fail (Apenas no DEBUG solution - client)
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
