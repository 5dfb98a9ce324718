/*
 * Read model for one product row in a product search grid, holding barcodes, prices, stock, tax
 * codes, shelf location and active ingredient data on top of the Entidade base. Raw decimals stay
 * as stored values, and matching Formatado string properties turn them into "R$" text on each read
 * through the shared GetValorFormatado helper. Other getter-only or setter-ignoring properties
 * build grid text from several fields, so those fields must be filled before the text is read.
 */
using WeltaVio.Dominio.Atributos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.Views
{
    public class ViewProdutoConsultaSoftware : Entidade
    {
        /// <summary>
        /// Overrides the Id of the Entidade base so that it carries DataMember here.
        /// </summary>
        [DataMember]
        public override Int32 Id { get; set; }

        [DataMember]
        [DisplayName("codBarras")]
        [DataGridHeader("Código de Barras", 100)]
        public String CodigoBarra { get; set; }


        [DataMember]
        [DisplayName("codBarrasSecundario")]
        public String CodigoBarraSecundario { get; set; }


        [DataMember]
        [DisplayName("codBarrasTerciario")]
        public String CodigoBarraTerciario { get; set; }

        [DataMember]
        [DisplayName("is_fp")]
        [DataGridHeader("F. Popular", 55, new byte[] { 183, 59, 47 })]
        public String IsFp { get; set; }


        [DataMember]
        [DisplayName("pbm")]
        [DataGridHeader("PBM", -1, new byte[] { 183, 59, 47 })]
        public String Pbm { get; set; }

        [DataMember]
        [DisplayName("preco_fp")]
        public Decimal PrecoFp { get; set; }

        [DataMember]
        public String PbmImageSource { get; set; }


        [DataMember]
        [DisplayName("descricao_completa")]
        [Validavel]
        [FiltroBusca(TiposFiltro.InnerSearch)]
        public String DescricaoCompleta { get; set; }

        [DataMember]
        [DataGridHeader("Descrição completa", 300, new byte[] { 253, 185, 51 }, true)]
        [Validavel]
        [FiltroBusca(TiposFiltro.InnerSearch)]
        public String DescricaoCompletaHighlighted { get; set; }

        [DataMember]
        [DisplayName("descricao_apresentacao")]
        public String DescricaoApresentacao { get; set; }

        [DataMember]
        [DisplayName("laboratorio")]
        [DataGridHeader("Fabricante", 100)]
        public String Laboratorio { get; set; }

        [DataMember]
        [DisplayName("preco_venda")]
        public Decimal PrecoVenda { get; set; }

        [DataMember]
        [DataGridHeader("Valor", 70)]
        public String PrecoVendaFormatado
        {
            // Decimal.ToString() follows the current culture and writes no group separators, so
            // replacing "." with "," gives comma-decimal text whether the culture's mark is "." or
            // ",". GetValorFormatado then pads or rounds it, and the setter ignores its input.
            // PrecoUnitario, PmcUnitario, PrecoUltimaCompra and PrecoUltimaVenda are formatted the
            // same way.
            get
            {
                string preco = PrecoVenda.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
            }
        }

        /// <summary>
        /// Turns comma-decimal text into "R$ " text. With no comma it appends ",00" (12 gives R$
        /// 12,00), and with one fraction digit it appends "0" (12,5 gives R$ 12,50). More than two
        /// fraction digits are rounded to two places with banker's rounding (12,345 gives R$ 12,34,
        /// as the midpoint goes to the even 4). Exactly two digits, an empty fraction or several
        /// commas pass through with only the prefix added.
        /// </summary>
        private static String GetValorFormatado(String valor)
        {
            string newValue = "";
            if (valor.Split(',').Count() == 1)
            {
                newValue = "R$ " + valor + ",00";
                return newValue;
            }

            if (valor.Split(',').Count() == 2)
            {
                if (valor.Split(',')[1].Length == 1)
                {
                    newValue = "R$ " + valor + "0";
                    return newValue;
                }
                if (valor.Split(',')[1].Length > 2)
                {
                    // The comma is swapped back to "." before parsing because the invariant
                    // culture reads "," as a group separator, so "12,345" would otherwise parse as
                    // 12345.
                    newValue = "R$ " + Math.Round(decimal.Parse(valor.Replace(",", "."), CultureInfo.InvariantCulture), 2, MidpointRounding.ToEven).ToString("F2", CultureInfo.InvariantCulture).Replace(".", ",");
                    return newValue;
                }
            }
            newValue = "R$ " + valor;
            return newValue;
        }

        [DataMember]
        [DisplayName("preco_unitario")]
        public Decimal PrecoUnitario { get; set; }

        [DataMember]
        [DataGridHeader("Vl. unid", 70, new byte[] { 31, 119, 69 })]
        public String PrecoUnitarioFormatado
        {
            get
            {
                string preco = PrecoUnitario.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
            }
        }
        
        [DataMember]
        [DisplayName("pmc_unitario")]
        public Decimal PmcUnitario { get; set; }

        [DataMember]
        [DataGridHeader("PMC", 70, new byte[] { 173, 173, 173 })]
        public String PmcUnitarioFormatado
        {
            get
            {
                string preco = PmcUnitario.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
            }
        }

        [DataMember]
        [DisplayName("estoque")]
        public Int32 Estoque { get; set; }

        [DataMember]
        [DisplayName("cfop")]
        public Int32 Cfop { get; set; }

        [DataMember]
        [DisplayName("cst_monofasico")]
        public Int32 CstMonofasico { get; set; }

        [DataMember]
        [DisplayName("estoque_produto")]
        [DataGridHeader("Estoque", 60)]
        public Int32 EstoqueProduto { get; set; }

        [DataMember]
        [DisplayName("estoque_produto_com_lote")]
        public Int32 EstoqueProdutoComLote { get; set; }

        [DataGridHeader("Estoque c/lote", 80)]
        public String EstoqueProdutoComLoteGrid
        {
            get
            {
                // Only rows whose NomeTipo contains "MEDICAMENTO", matched case-sensitively, show
                // the lot stock after two spaces; every other row shows "  - ". NomeTipo must be
                // non-null when this is read.
                if (this.NomeTipo.Contains("MEDICAMENTO"))
                {
                    return "  " + EstoqueProdutoComLote;
                }
                else
                return "  - ";
            }
        }

        [DataMember]
        [DisplayName("sngpc")]
        public Boolean Sngpc { get; set; }

        [DataMember]
        [DisplayName("ativo")]
        public Int32 Ativo { get; set; }

        [DataMember]
        public String SngpcGrid
        {
            get
            {
                // True gives "Dramerel" and false gives "Não"; the setter ignores its input.
                return Sngpc ? "Dramerel" : "Não";
            }
            set
            {
            }
        }

        [DataMember]
        [DisplayName("desconto_preco_compra")]
        public Decimal DescontoPrecoCompra { get; set; }

        [DataMember]
        [DisplayName("preco_ultima_compra")]
        public Decimal PrecoUltimaCompra { get; set; }

        [DataMember]
        public String PrecoUltimaCompraFormatado
        {
            get
            {
                string preco = PrecoUltimaCompra.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
            }
        }

        [DataMember]
        [DisplayName("preco_ultima_venda")]
        public Decimal PrecoUltimaVenda { get; set; }

        [DataMember]
        public String PrecoUltimaVendaFormatado
        {
            get
            {
                string preco = PrecoUltimaVenda.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
            }
        }

        [DataMember]
        public Decimal LucroProduto
        {
            get
            {
                // _lucroProduto keeps full precision and only this getter rounds to two places
                // with banker's rounding, so 1,245 reads back as 1,24 and 1,255 as 1,26.
                return Math.Round(_lucroProduto, 2, MidpointRounding.ToEven);
            }
            set
            {
                _lucroProduto = value;
            }
        }

        [DataGridHeader("Lucro item", 70)]
        public String LucroProdutoFormatado
        {
            get
            {
                // A zero last purchase price shows " - " in place of the profit, whatever
                // LucroProduto holds.
                if (PrecoUltimaCompra == 0) return " - ";
                string preco = LucroProduto.ToString().Replace(".", ",");
                var retorno = GetValorFormatado(preco);

                return retorno;
            }
            set
            {
                //nothing to do
            }
        }
        private Decimal _lucroProduto;

        [DataMember]
        [DisplayName("aliquota")]
        public Decimal Aliquota { get; set; }

        [DataMember]
        [DisplayName("iat")]
        public IATEnum Iat { get; set; }

        [DataMember]
        [DisplayName("ippt")]
        public IPPTEnum Ippt { get; set; }

        [DataMember]
        [DisplayName("situacao_tributaria")]
        public SituacaoTributariaEnum SituacaoTributaria { get; set; }

        [DataMember]
        [DisplayName("unidade_abreviada")]
        public String UnidadeAbreviada { get; set; }

        [DataMember]
        [DisplayName("desconto_maximo")]
        public Decimal DescontoMaximo { get; set; }

        [DataMember]
        [DisplayName("desconto_bloqueado")]
        public Boolean DescontoBloqueado { get; set; }

        [DataMember]
        public String PrecoMinComDescontoFormatado
        {
            get
            {
                // Lowest price that DescontoMaximo allows, read as a percentage off PrecoUnitario.
                // A price of 20 with 10 gives 18, shown as R$ 18,00, while 19,90 with 15 gives
                // 16,915, which GetValorFormatado rounds to R$ 16,92. The same expression is
                // computed once as a number for the comparison and once as text.
                decimal valorDescontoMax = this.PrecoUnitario - ((this.PrecoUnitario* this.DescontoMaximo)/100);
                string valor = ((this.PrecoUnitario - ((this.PrecoUnitario * this.DescontoMaximo) / 100))).ToString().Replace(".", ",");
                // An empty string is returned unless the result is strictly below PrecoUnitario,
                // which rules out a DescontoMaximo of zero or less and a PrecoUnitario of zero.
                if(valorDescontoMax < this.PrecoUnitario)
                return GetValorFormatado(valor);
                return "";
            }
            set
            {
            }
        }

        [DataMember]
        [DisplayName("principios_ativos")]
        public String PrincipiosAtivos { get; set; }

        public List<Int32> ListaIdsPrincipiosAtivos
        {
            get
            {
                // Parses PrincipiosAtivos as ";"-separated integers into a new list on every read,
                // so changing the returned list leaves the string untouched. A null string gives
                // an empty list, empty pieces are skipped ("3;7;" gives 3 and 7), and a piece that
                // is not an integer makes Int32.Parse throw.
                if (PrincipiosAtivos == null)
                    return new List<int>();

                List<Int32> listaIdsPrincipiosAtivo = new List<int>();
                string[] idsPrincipios = PrincipiosAtivos.Split(';');
                foreach (var id in idsPrincipios)
                {
                    if (!String.IsNullOrEmpty(id))
                        listaIdsPrincipiosAtivo.Add(Int32.Parse(id));
                }
                return listaIdsPrincipiosAtivo;
            }
        }

        [DataMember]
        [DisplayName("descricoes_principios_ativos")]
        public String DescricoesPrincipiosAtivos { get; set; }

        [DataMember]
        [DisplayName("promocoes")]
        public String Promocoes { get; set; }

        [DataMember]
        [DisplayName("precos_promocoes")]
        public String PrecosPromocoes { get; set; }

        [DataMember]
        [DisplayName("nome_tipo")]
        public String NomeTipo { get; set; }

        [DataMember]
        [DisplayName("nome_categoria")]
        public String NomeCategoria { get; set; }

        [DataGridHeader("Validade", 120, new byte[] { 255, 51, 51 })]
        public String DataValidadeGrid { get; set; }

        [DataMember]
        public String DescricaoTipo
        {
            get
            {
                // Returns NomeTipo alone when NomeCategoria is null or empty, and otherwise joins
                // the two with " - ", as in "MEDICAMENTO - GENERICO". The setter ignores its
                // input.
                var retorno = this.NomeTipo;
                if (string.IsNullOrEmpty(this.NomeCategoria))
                    return retorno;
                return retorno + " - " + this.NomeCategoria;
            }
            set
            {

            }
        }

        [DataMember]
        [DisplayName("ncm")]
        public String Ncm { get; set; }

        [DataMember]
        [DisplayName("quantidade_por_caixa")]
        public Int32 QuantidadePorCaixa { get; set; }

        [DataMember]
        [DisplayName("fracionado")]
        public Boolean Fracionado { get; set; }

        [DataMember]
        [DisplayName("nome_secao")]
        public String NomeSecao { get; set; }

        [DataMember]
        [DisplayName("cor_secao")]
        public String CorSecao { get; set; }

        [DataMember]
        [DisplayName("nome_prateleira")]
        public String NomePrateleira { get; set; }

        [DataMember]
        [DisplayName("cor_prateleira")]
        public String CorPrateleira { get; set; }

        [DataMember]
        [DisplayName("posicao_prateleira")]
        public String PosicaoPrateleira { get; set; }

        [DataMember]
        [DisplayName("data_ultima_venda")]
        public DateTime DataUltimaVenda { get; set; }


        [DataMember]
        [DisplayName("qtde_vendida_ultimo_mes")]
        public Int32 QtdeVendidaUltimoMes { get; set; }

        [DataMember]
        [DisplayName("estoque_minimo")]
        public Int32 EstoqueMinimo { get; set; }

    }
}
