/*
 * Holds one row of the positive/negative sales report: quantity, sale value and percentage, cost
 * of goods sold, and ICMS and ISS figures, each tagged with a lowercase underscore DisplayName
 * string. It has no computed members.
 */
using System;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de vendas positiva/negativa")]
    public class ViewVendasPositivaNegativaReport
    {
        [DisplayName("quantidade")]
        public Int32 Quantidade { get; set; }

        [DisplayName("valor_venda")]
        public Decimal ValorVenda { get; set; }

        /// <summary>
        /// A plain Decimal, with no range enforced here.
        /// </summary>
        [DisplayName("percentual_venda")]
        public Decimal PercentualVenda { get; set; }

        [DisplayName("custo_mercadoria_vendida")]
        public Decimal CustoMercadoriaVendida { get; set; }

        [DisplayName("base_icms")]
        public Decimal BaseIcms { get; set; }

        [DisplayName("valor_icms")]
        public Decimal ValorIcms { get; set; }

        /// <summary>
        /// Despite its name, this is a Decimal, so it holds a number, not text.
        /// </summary>
        [DisplayName("nome_margem")]
        public Decimal NomeMargem { get; set; }

        [DisplayName("valor_iss")]
        public Decimal ValorIss { get; set; }
    }
}
