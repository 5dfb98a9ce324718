/*
 * Holds one product record with display-ready columns for data grids. Raw values sit in plain
 * auto-properties, and read-only string properties rebuild display text from them on every read:
 * currency text built through GetValorFormatado, a stock-alert image path, and grid-only strings.
 * Because the class is a data contract, only members marked [DataMember] are serialized. Computed
 * members carry empty setters, so the serializer can assign them without altering the values they
 * derive from. Validation follows IDataErrorInfo: the indexer forwards to GetValidationError,
 * which checks only DescricaoCompleta.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using System.Diagnostics;
using System.Globalization;
using WeltaVio.Dominio.Util;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ProdutoConsulta))]
    [DataContract]
    public class ProdutoConsulta : Entidade, IDataErrorInfo
    {
        #region Campos

        /// <summary>
        /// Backing fields: the three strings pass through their properties unchanged, while
        /// _lucroProduto keeps the unrounded profit and is rounded only when LucroProduto is read.
        /// </summary>
        private string _descricaoCompleta;
        private string _descricaoCompletaHighlighted;
        private string _laboratorio;
        private decimal _lucroProduto;

        /// <summary>
        /// Returns a fixed type name rather than any product data, so printing or binding the
        /// object directly shows only this text.
        /// </summary>
        public override string ToString()
        {
            return "ProdutoConsulta";
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Overridden so the key carries [DataMember] and is included when the object is
        /// serialized.
        /// </summary>
        [DataMember]
        public override int Id { get; set; }

        /// <summary>
        /// CodigoBarra
        /// </summary>
        [DisplayName("codBarras")]
        [DataMember]
        [DataGridHeader("Código de Barras")]
        public string CodigoBarra { get; set; }

        /// <summary>
        /// CodigoBarraSecundario
        /// </summary>
        [DisplayName("codBarrasSecundario")]
        [DataMember]
        public string CodigoBarraSecundario { get; set; }

        /// <summary>
        /// CodigoBarraTerciario
        /// </summary>
        [DisplayName("codBarrasTerciario")]
        [DataMember]
        public string CodigoBarraTerciario { get; set; }

        /// <summary>
        /// IsFp
        /// </summary>
        [DisplayName("is_fp")]
        [DataMember]
        [DataGridHeader("F. Popular", 55, new byte[] { 183, 59, 47 })]
        public string IsFp { get; set; }

        /// <summary>
        /// PrecoFp
        /// </summary>
        [DisplayName("preco_fp")]
        [DataMember]
        public decimal PrecoFp { get; set; }

        /// <summary>
        /// EstoqueProduto
        /// </summary>
        [DisplayName("estoque_produto")]
        [DataMember]
        [DataGridHeader("Estoque", 60)]
        public int EstoqueProduto { get; set; }

        /// <summary>
        /// PbmImageSource
        /// </summary>
        [DataMember]
        public string PbmImageSource { get; set; }

        /// <summary>
        /// ProdutoDescricao
        /// </summary>
        [DisplayName("descricao_completa")]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string DescricaoCompleta
        {
            get { return _descricaoCompleta; }
            set
            {
                _descricaoCompleta = value;
            }
        }

        /// <summary>
        /// ProdutoDescricao
        /// </summary>
        [DataGridHeader("Descrição completa", 300, new byte[] { 253, 185, 51 }, true)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string DescricaoCompletaHighlighted
        {
            get { return _descricaoCompletaHighlighted; }
            set
            {
                _descricaoCompletaHighlighted = value;
            }
        }

        /// <summary>
        /// ProdutoDescricao
        /// </summary>
        [DisplayName("descricao_apresentacao")]
        [DataMember]
        public string DescricaoApresentacao { get; set; }

        /// <summary>
        /// Laboratorio
        /// </summary>
        [DisplayName("laboratorio")]
        [DataMember]
        [DataGridHeader("Fabricante", 100)]
        public string Laboratorio
        {
            get { return _laboratorio; }
            set
            {
                _laboratorio = value;
            }
        }

        /// <summary>
        /// PrecoVenda
        /// </summary>
        [DisplayName("preco_venda")]
        [DataMember]
        public decimal PrecoVenda { get; set; }

        /// <summary>
        /// PrecoVendaFormatado
        /// </summary>
        [DataGridHeader("Valor")]
        [DataMember]
        public string PrecoVendaFormatado
        {
            // Rounds first, then formats: PrecoVenda 5.555 rounds to 5.56, becomes "5,56" and
            // returns "R$ 5,56", while 5m becomes "5" and then "R$ 5,00". The default decimal
            // ToString has no group separators, so the Replace only turns a '.' decimal point into
            // the ',' that GetValorFormatado splits on.
            get
            {
                //arredonda com MidpointRounding.ToEven para não perder os centavos nos preços, EX.: 5.50/6.05
                string valor = Math.Round(this.PrecoVenda, 2, MidpointRounding.ToEven).ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            // Empty setter: values written by deserialization or binding are discarded, and the
            // getter keeps recomputing from PrecoVenda.
            set { }
        }

        /// <summary>
        /// Turns a decimal string that uses ',' as separator into "R$ " text with two decimals.
        /// Callers pass either pre-rounded values or raw ones, and raw ones with more than two
        /// decimals are rounded here.
        /// </summary>
        private static string GetValorFormatado(string valor)
        {
            string valorFormatado = "";
            // No comma means a whole number, so "12" becomes "R$ 12,00".
            if (valor.Split(',').Count() == 1)
            {
                valorFormatado = "R$ " + valor + ",00";
                return valorFormatado;
            }
            else
            {
                if (valor.Split(',').Count() == 2)
                {
                    // A single decimal digit is padded: "5,5" becomes "R$ 5,50".
                    if (valor.Split(',')[1].Length == 1)
                    {
                        valorFormatado = "R$ " + valor + "0";
                        return valorFormatado;
                    }
                    // More than two digits are rounded half-to-even at two places. "12,345" is
                    // parsed back as 12.345 with the invariant culture (hence the comma-to-point
                    // swap), rounds to 12.34 because 4 is even, and returns "R$ 12,34"; "12,355"
                    // gives "R$ 12,36".
                    if (valor.Split(',')[1].Length > 2)
                    {
                        valorFormatado = "R$ " + Math.Round(decimal.Parse(valor.Replace(",", "."), CultureInfo.InvariantCulture), 2, MidpointRounding.ToEven).ToString("F2", CultureInfo.InvariantCulture).Replace(".", ",");
                        return valorFormatado;
                    }
                }
                // Exactly two digits, or any shape the branches above do not match, is only
                // prefixed. A negative value such as "-3,25" becomes "R$ -3,25", with the sign
                // after the symbol.
                valorFormatado = "R$ " + valor;
                return valorFormatado;
            }
        }

        /// <summary>
        /// PrecoUnitario
        /// </summary>
        [DisplayName("preco_unitario")]
        [DataMember]
        public decimal PrecoUnitario { get; set; }

        /// <summary>
        /// PrecoUnitarioFormatado
        /// </summary>
        [DataGridHeader("Vl. unid", 0, new byte[] { 31, 119, 69 })]
        [DataMember]
        public string PrecoUnitarioFormatado
        {
            get
            {
                // Same path as PrecoVendaFormatado: a unit price of 2.5m gives "2,5" and then "R$
                // 2,50".
                string valor = Math.Round(this.PrecoUnitario, 2, MidpointRounding.ToEven).ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            set { }
        }

        /// <summary>
        /// PmcUnitario
        /// </summary>
        [DisplayName("pmc_unitario")]
        [DataMember]
        public decimal PmcUnitario { get; set; }

        /// <summary>
        /// PmcUnitarioFormatado
        /// </summary>
        [DataGridHeader("PMC", 0, new byte[] { 173, 173, 173 })]
        [DataMember]
        public string PmcUnitarioFormatado
        {
            get
            {
                // Not rounded beforehand, so a PMC with more than two decimals is rounded inside
                // GetValorFormatado: 7.125 becomes "7,125" and then "R$ 7,12".
                string valor = PmcUnitario.ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            set { }
        }

        /// <summary>
        /// Estoque
        /// </summary>
        [DisplayName("estoque")]
        [DataMember]
        public int Estoque { get; set; }

        /// <summary>
        /// PBM
        /// </summary>
        [DisplayName("pbm")]
        [DataMember]
        [DataGridHeader("PBM", 70, new byte[] { 183, 59, 47 })]
        public string Pbm { get; set; }

        /// <summary>
        /// Estoque Produto
        /// </summary>
        [DisplayName("estoque_produto_com_lote")]
        [DataMember]
        public int EstoqueProdutoComLote { get; set; }

        /// <summary>
        /// Grid-only text with no [DataMember] and no setter, so it is not serialized and is
        /// rebuilt from NomeTipo and EstoqueProdutoComLote on each read.
        /// </summary>
        [DataGridHeader("Estoque c/lote", 80)]
        public string EstoqueProdutoComLoteGrid
        {
            get
            {
                // Case-sensitive substring check, so NomeTipo must be non-null here. A type
                // containing "MEDICAMENTO" shows the lot stock, so 14 gives "  14"; every other
                // type shows "  - ". The leading spaces are part of the returned text.
                if (NomeTipo.Contains("MEDICAMENTO"))
                {
                    return "  " + EstoqueProdutoComLote;
                }
                else return "  - ";
            }
        }

        /// <summary>
        /// Sngpc
        /// </summary>
        [DisplayName("sngpc")]
        [DataMember]
        public bool Sngpc { get; set; }

        /// <summary>
        /// Ativo
        /// </summary>
        [DisplayName("ativo")]
        [DataMember]
        public int Ativo { get; set; }

        /// <summary>
        /// Maps the Sngpc flag to grid text: true gives "Dramerel" and false gives "Não". The empty
        /// setter discards incoming values.
        /// </summary>
        [DataMember]
        public string SngpcGrid
        {
            get { return Sngpc ? "Dramerel" : "Não"; }
            set { }
        }

        /// <summary>
        /// PrecoUltimaCompra
        /// </summary>
        [DisplayName("preco_ultima_compra")]
        [DataMember]
        public decimal PrecoUltimaCompra { get; set; }

        /// <summary>
        /// PrecoUltimaVenda
        /// </summary>
        [DisplayName("preco_ultima_venda")]
        [DataMember]
        public decimal PrecoUltimaVenda { get; set; }

        /// <summary>
        /// DescontoPrecoCompra
        /// </summary>
        [DisplayName("desconto_preco_compra")]
        [DataMember]
        public decimal DescontoPrecoCompra { get; set; }

        /// <summary>
        /// PrecoUltimaCompraFormatado
        /// </summary>
        [DataMember]
        public string PrecoUltimaCompraFormatado
        {
            get
            {
                // Neither this value nor PrecoUltimaVenda below is rounded first, so any digits
                // past the second are rounded half-to-even inside GetValorFormatado.
                string valor = PrecoUltimaCompra.ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            set { }
        }

        /// <summary>
        /// PrecoUltimaVendaFormatado
        /// </summary>
        [DataMember]
        public string PrecoUltimaVendaFormatado
        {
            get
            {
                string valor = PrecoUltimaVenda.ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            set { }
        }

        /// <summary>
        /// Preco Ultima Compra Sem Desconto
        /// </summary>
        [DataMember]
        public string PrecoUltimaCompraSemDescontoFormatado
        {
            get
            {
                // Adds DescontoPrecoCompra back onto the last purchase price as a currency amount,
                // not a percent: 9.00 plus 1.50 gives 10.50, shown as "R$ 10,50".
                decimal PrecoUltimaCompraSemDesconto = PrecoUltimaCompra + DescontoPrecoCompra;
                string valor = PrecoUltimaCompraSemDesconto.ToString().Replace(".", ",");
                string valorDisplay = GetValorFormatado(valor);
                return valorDisplay;
            }
            set { }
        }

        /// <summary>
        /// LucroProduto
        /// </summary>
        [DataMember]
        public decimal LucroProduto 
        {
            // Rounds on every read while the setter keeps the full value, so serialization and
            // LucroProdutoFormatado both see two places: a stored 3.456 reads back as 3.46.
            get { return Math.Round(_lucroProduto, 2, MidpointRounding.ToEven); }
            set
            {
                _lucroProduto = value;
            }
        }

        /// <summary>
        /// LucroProdutoFormatado
        /// </summary>
        [DataGridHeader("Lucro item", 70)]
        public string LucroProdutoFormatado
        {
            get
            {
                // No [DataMember], so this text is for the grid only. A zero last purchase price
                // shows " - " whatever the stored profit; otherwise the already rounded
                // LucroProduto is formatted, so 3.4 gives "R$ 3,40".
                if (this.PrecoUltimaCompra == 0)
                    return " - ";
                else
                {
                    string valor = LucroProduto.ToString().Replace(".", ",");
                    string valorDisplay = GetValorFormatado(valor);
                    return valorDisplay;
                }
            }
            set { }
        }

        /// <summary>
        /// Aliquota
        /// </summary>
        [DisplayName("aliquota")]
        [DataMember]
        public decimal Aliquota { get; set; }

        /// <summary>
        /// Iat
        /// </summary>
        [DisplayName("iat")]
        [DataMember]
        public IATEnum Iat { get; set; }

        /// <summary>
        /// Ippt
        /// </summary>
        [DisplayName("ippt")]
        [DataMember]
        public IPPTEnum Ippt { get; set; }

        /// <summary>
        /// SituacaoTributaria
        /// </summary>
        [DisplayName("situacao_tributaria")]
        [DataMember]
        public SituacaoTributariaEnum SituacaoTributaria { get; set; }

        /// <summary>
        /// UnidadeAbreviada
        /// </summary>
        [DisplayName("unidade_abreviada")]
        [DataMember]
        public string UnidadeAbreviada { get; set; }

        /// <summary>
        /// DescontoMaximo
        /// </summary>
        [DisplayName("desconto_maximo")]
        [DataMember]
        public decimal DescontoMaximo { get; set; }

        /// <summary>
        /// DescontoBloqueado
        /// </summary>
        [DisplayName("desconto_bloqueado")]
        [DataMember]
        public bool DescontoBloqueado { get; set; }
        /// <summary>
        /// PrecoMinComDescontoFormatado
        /// </summary>
        [DataMember]
        public string PrecoMinComDescontoFormatado
        {
            get
            {
                // DescontoMaximo is read as a percentage of PrecoUnitario: 20.00 with 10 leaves
                // 18, shown as "R$ 18,00" whatever scale the division leaves, since
                // GetValorFormatado pads or rounds it.
                decimal valorDescontoMax = this.PrecoUnitario - (((this.PrecoUnitario * this.DescontoMaximo) / 100));
                string valor = (this.PrecoUnitario - ((this.PrecoUnitario * this.DescontoMaximo) / 100)).ToString().Replace(".", ",");
                // The minimum is shown only when it is below the unit price, so a zero or negative
                // DescontoMaximo, or a zero PrecoUnitario, returns an empty string.
                if (valorDescontoMax < this.PrecoUnitario) return GetValorFormatado(valor);
                else return "";
            }
            set { }
        }

        /// <summary>
        /// PrincipiosAtivos
        /// </summary>
        [DisplayName("principios_ativos")]
        [DataMember]
        public string PrincipiosAtivos { get; set; }

        /// <summary>
        /// ListaIdsPrincipiosAtivos
        /// </summary>
        public List<int> ListaIdsPrincipiosAtivos
        {
            get
            {
                // Parses the ';'-separated id list into a new list on each read. Null gives an
                // empty list and empty entries are skipped, so "12;7;" yields [12, 7]; a
                // non-numeric entry makes int.Parse throw FormatException.
                if (PrincipiosAtivos == null) return new List<int>();
                List<int> lista = new List<int>();
                string[] id;
                id = this.PrincipiosAtivos.Split(';');
                foreach (string x in id)
                {
                    if (!string.IsNullOrEmpty(x))
                        lista.Add(int.Parse(x));
                }
                return lista;
            }
        }

        /// <summary>
        /// DescricoesPrincipiosAtivos
        /// </summary>
        [DisplayName("descricoes_principios_ativos")]
        [DataMember]
        public string DescricoesPrincipiosAtivos { get; set; }

        /// <summary>
        /// Promocoes
        /// </summary>
        [DisplayName("promocoes")]
        [DataMember]
        public string Promocoes { get; set; }

        /// <summary>
        /// PrecosPromocoes
        /// </summary>
        [DisplayName("precos_promocoes")]
        [DataMember]
        public string PrecosPromocoes { get; set; }

        /// <summary>
        /// NomeTipo
        /// </summary>
        [DisplayName("nome_tipo")]
        [DataMember]
        public string NomeTipo { get; set; }

        /// <summary>
        /// NomeCategoria
        /// </summary>
        [DisplayName("nome_categoria")]
        [DataMember]
        public string NomeCategoria { get; set; }
        /// <summary>
        /// DataValidadeGrid
        /// </summary>
        [DataGridHeader("Validade", 120, new byte[] { 255, 51, 51 })]
        public string DataValidadeGrid { get; set; }

        [DataMember]
        public string DescricaoTipo
        {
            get
            {
                // Joins type and category for display: "A" with category "B" gives "A - B". A null
                // or empty category leaves only NomeTipo.
                string tipos = this.NomeTipo;
                if (string.IsNullOrEmpty(this.NomeCategoria))
                    return tipos;
                else
                    return tipos + " - " + this.NomeCategoria;
            }
            set { }
        }

        [DisplayName("ncm")]
        [DataMember]
        public string Ncm { get; set; }

        [DisplayName("cfop")]
        [DataMember]
        public int Cfop { get; set; }

        [DisplayName("cfop_imendes")]
        [DataMember]
        public int CfopImendes { get; set; }
        /// <summary>
        /// Registro Ms
        /// </summary>
        [DisplayName("registro_ms")]
        [DataGridHeader("MS", 80)]
        [DataMember]
        public string RegistroMs { get; set; }
        /// <summary>
        /// Registro Ms anterior
        /// </summary>
        [DisplayName("registro_ms_anterior")]
        [DataGridHeader("MS ant.", 80)]
        [DataMember]
        public string RegistroMsAnterior { get; set; }

        [DisplayName("cst_monofasico")]
        [DataMember]
        public bool CstMonofasico { get; set; }

        [DisplayName("quantidade_por_caixa")]
        [DataMember]
        public int QuantidadePorCaixa { get; set; }

        [DisplayName("fracionado")]
        [DataMember]
        public bool Fracionado { get; set; }

        [DisplayName("nome_secao")]
        [DataMember]
        public string NomeSecao { get; set; }

        [DisplayName("cor_secao")]
        [DataMember]
        public string CorSecao { get; set; }

        [DisplayName("nome_prateleira")]
        [DataMember]
        public string NomePrateleira { get; set; }
 
        [DisplayName("cor_prateleira")]
        [DataMember]
        public string CorPrateleira { get; set; }

        [DisplayName("posicao_prateleira")]
        [DataMember]
        public string PosicaoPrateleira { get; set; }

        [DisplayName("data_ultima_venda")]
        [DataMember]
        public DateTime DataUltimaVenda { get; set; }

        [DisplayName("qtde_vendida_ultimo_mes")]
        [DataMember]
        public int QtdeVendidaUltimoMes { get; set; }

        [DisplayName("estoque_minimo")]
        [DataMember]
        public int EstoqueMinimo { get; set; }

        [DataMember]
        public string EstoqueMinimoSource
        {
            get
            {
                // Chooses a pack resource path: the first image when stock is at or below a
                // positive minimum (for example stock 5 with minimum 5), otherwise the second. A
                // minimum of 0 never selects the first image, even at zero or negative stock.
                if (this.EstoqueProduto <= this.EstoqueMinimo && this.EstoqueMinimo > 0)
                {
                    return @"pack://application:,,,/WeltaVio.Sistema;component/Images/despesas.png";
                }
                else
                {
                    return @"pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
            }
            private set { }
        }

        /// <summary>
        /// No [DataMember], so inside this [DataContract] class it is left out of serialization and
        /// exists only on the local instance.
        /// </summary>
        public int QuantidadeBloqueada { get; set; }

        #endregion

        #region IDataErrorInfo Members
        /// <summary>
        /// Per-property IDataErrorInfo lookup that forwards the property name to
        /// GetValidationError.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Null means no object-level error; all validation is per property through the indexer.
        /// </summary>
        public string Error { get { return null; } }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            // Only "DescricaoCompleta" has a check. Every other name, including
            // DescricaoCompletaHighlighted, which is also marked [Validavel], reaches default with
            // error still null.
            switch (propertyName)
            {
                case "DescricaoCompleta":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(this.DescricaoCompleta);
                    break;

                // The configuration read happens for every unexpected name, but Debug.Fail only
                // acts in DEBUG builds and only when ShowDataError is "true".
                default:
                    // catches code errors
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Error holds what Validadores.ValidaCampoStringTamanhoMinimo returned, or null for
            // other names, and is passed with the name to MensagemErroFormatada for the returned
            // message.
            return MensagemErroFormatada(error, propertyName);
        }
        #endregion

    }
}
