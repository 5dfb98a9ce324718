/*
 * Product record for search results, tagged with DataMember for serialization and with DisplayName
 * column names; the class-level DisplayName names FunctionProdutoConsultaApp. Raw decimal prices
 * come from columns. The *Formatado properties turn those prices into "R$" strings on every read
 * through GetValorFormatado. DataGridHeader marks the properties shown as grid columns. SngpcGrid
 * and DescricaoTipo are further read-only derivations, and assigning to any derived property has
 * no effect.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName("FunctionProdutoConsultaApp")]
    public class ViewProdutoConsultaApp : EntidadeView
    {
        [DisplayName("id_produto")]
        [DataMember]
        public int IdProduto { get; set; }

        [DisplayName("cod_barras"), DataGridHeader("Código de Barras", 100)]
        [DataMember]
        public string CodBarras { get; set; }

        [DisplayName("cod_barras_secundario")]
        [DataMember]
        public string CodBarrasSecundario { get; set; }

        [DisplayName("cod_barras_terciario")]
        [DataMember]
        public string CodBarrasTerciario { get; set; }

        [DisplayName("is_fp"), DataGridHeader("F. Popular", 55, 183, 59, 47)]
        [DataMember]
        public string IsFp { get; set; }

        [DisplayName("preco_fp")]
        [DataMember]
        public decimal PrecoFp { get; set; }

        /// <summary>
        /// Carries no DisplayName column name, unlike the mapped properties around it.
        /// </summary>
        [DataMember]
        public string PbmImageSource { get; set; }

        [DisplayName("descricao_completa")]
        [DataMember]
        [Validavel]
        [FiltroBusca(posicionamentoBusca: 1)]
        public string DescricaoCompleta { get; set; }

        /// <summary>
        /// Has no DisplayName column name. It is a separate copy of the description that holds the
        /// grid header, and it carries the same Validavel and FiltroBusca marks as
        /// DescricaoCompleta.
        /// </summary>
        [DataGridHeader("Descrição completa", 300, 253, 185, 51, isAutoContentSize: true)]
        [DataMember]
        [Validavel]
        [FiltroBusca(posicionamentoBusca: 1)]
        public string DescricaoCompletaHighlighted
        {
            get;
            set;
        }

        [DisplayName("descricao_apresentacao")]
        [DataMember]
        public string DescricaoApresentacao { get; set; }

        [DisplayName("laboratorio"), DataGridHeader("Fabricante", 100)]
        [DataMember]
        public string Laboratorio { get; set; }

        [DisplayName("preco_venda")]
        [DataMember]
        public decimal PrecoVenda { get; set; }

        [DataGridHeader("Valor", 70)]
        [DataMember]
        public string PrecoVendaFormatado
        {
            // The decimal is turned into text with the current culture, and any '.' is replaced by
            // ','. GetValorFormatado then adds the prefix, so 12.5m becomes R$ 12,50 under either
            // a '.' or a ',' culture.
            get
            {
                string valor = PrecoVenda.ToString().Replace(".", ",");
                string valorRetornado = GetValorFormatado(valor);

                return valorRetornado;
            }
            set
            {

            }
        }

        /// <summary>
        /// Expects text whose only separator is a comma between units and cents, and pads or cuts
        /// the cents to two digits without rounding. Traces: "12" gives R$ 12,00, "12,5" gives R$
        /// 12,50, "12,34" gives R$ 12,34 and "12,349" gives R$ 12,34.
        /// </summary>
        private static string GetValorFormatado(string valor)
        {
            string valorRetornado = "";

            if (valor.Split(',').Count() == 1) // não possui parte decimal
            {
                valorRetornado = "R$ " + valor + ",00";
                return valorRetornado;
            }
            if (valor.Split(',').Count() == 2) // com parte decimal pode ser: centavos abaixo de 10 / centavos acima de 10 / centavos muito grande. spliting ',' > array=[0]=valor_antes_da_vírgula/array=[1]=centavos
            {
                if (valor.Split(',')[1].Length == 1) // caso só tenha um dígito após a vírgula
                {
                    valorRetornado = "R$ " + valor + "0";
                    return valorRetornado;
                }
                // The cents are cut, not rounded, so "12,349" keeps only 34. Decimals with a
                // larger scale, such as 12.500m, read as "12,500" and also land here, giving R$
                // 12,50.
                if (valor.Split(',')[1].Length > 2) // caso tenha mais de dois dígitos nos centavos
                {
                    valorRetornado = "R$ " + valor.Split(',')[0] + "," +
                                        valor.Split(',')[1].Substring(0, 2);
                    return valorRetornado;
                }
            }

            // Reached when the cents already have exactly two digits or when the text splits into
            // more than two parts; the text is then only prefixed.
            valorRetornado = "R$ " + valor;

            return valorRetornado;
        }

        [DisplayName("preco_unitario")]
        [DataMember]
        public decimal PrecoUnitario { get; set; }

        [DataGridHeader("Vl. unid", 70, 31, 119, 69)]
        [DataMember]
        public string PrecoUnitarioFormatado
        {
            get
            {
                // Same conversion as PrecoVendaFormatado, applied to PrecoUnitario.
                string valor = PrecoUnitario.ToString().Replace(".", ",");
                string valorRetornado = GetValorFormatado(valor);

                return valorRetornado;
            }
            set
            {

            }
        }

        [DisplayName("pmc_unitario")]
        [DataMember]
        public decimal PmcUnitario { get; set; }
        [DataGridHeader("PMC", 70, 173, 173, 173)]
        [DataMember]
        public string PmcUnitarioFormatado
        {
            get
            {
                // Same conversion as PrecoVendaFormatado, applied to PmcUnitario.
                string valor = PmcUnitario.ToString().Replace(".", ",");
                string valorRetornado = GetValorFormatado(valor);

                return valorRetornado;
            }
            set
            {

            }
        }

        [DisplayName("sngpc")]
        [DataMember]
        public bool Sngpc { get; set; }

        [DisplayName("ativo")]
        [DataMember]
        public int Ativo { get; set; }

        [DataMember]
        public string SngpcGrid
        {
            // True gives the fixed literal and false gives "Não"; assignments are ignored.
            get { return Sngpc ? "Dramerel" : "Não"; }
            set { }
        }

        [DisplayName("promocoes")]
        [DataMember]
        public string Promocoes { get; set; }

        [DisplayName("precos_promocoes")]
        [DataMember]
        public string PrecosPromocoes { get; set; }

        [DisplayName("nome_tipo")]
        [DataMember]
        public string NomeTipo { get; set; }

        [DisplayName("nome_categoria")]
        [DataMember]
        public string NomeCategoria { get; set; }

        [DataMember]
        public string DescricaoTipo
        {
            get
            {
                // Joins the parts as "NomeTipo - NomeCategoria". With a null or empty
                // NomeCategoria, only NomeTipo is returned. A null NomeTipo with a category yields
                // " - " followed by the category.
                string descricaoRetorno = NomeTipo;

                if (string.IsNullOrEmpty(NomeCategoria))
                    return descricaoRetorno;

                return descricaoRetorno + " - " + NomeCategoria;
            }
            set { }
        }

        [DisplayName("quantidade_por_caixa")]
        [DataMember]
        public int QuantidadePorCaixa { get; set; }

        [DisplayName("ncm")]
        [DataMember]
        public string Ncm { get; set; }

        [DisplayName("estoque_produto")]
        [DataMember]
        public int EstoqueProduto { get; set; }

    }
}
