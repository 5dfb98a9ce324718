/*
 * Holds one point of a day-by-day sales series, made of a quantity, an average price and the date,
 * with no product or pharmacy field of its own.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Produtos vendidos dia a dia")]
    public class ViewProdutosPorDiaReport
    {
        [DisplayName("quantidade")]
        public int Quantidade { get; set; }

        [DisplayName("preco_medio")]
        public decimal PrecoMedio { get; set; }

        [DisplayName("data")]
        public DateTime Data { get; set; }
    }
}
