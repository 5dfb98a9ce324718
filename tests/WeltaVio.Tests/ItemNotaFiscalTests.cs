/*
 * Drives an invoice entry item through the properties a stock-entry grid sets, and checks the
 * totals, ICMS bases, widths and events each change produces. Each test subscribes to an item
 * event and counts how often it fires, so a setter that stops raising its notification fails here
 * as well as one that computes a wrong value.
 */
using System.Collections.Generic;
using WeltaVio.Dominio.ModelosTabelas;
using Xunit;

namespace WeltaVio.Tests
{
    // D4: item da entrada de nota fiscal, como a grid da entrada de estoque o altera.
    public class ItemNotaFiscalTests
    {
        [Fact]
        public void QuantidadeDaGrid_AtualizaTotalEBaseDoIcms()
        {
            var item = new ItemNotaFiscal { ValorUnitarioComercial = 10, Pmc = 12 };
            var avisos = 0;
            item.HandlerQuantidadeAtualizada += (s, e) => avisos++;

            // With unit value 10 and PMC 12, three units give a total of 3 × 12 = 36 but an ICMS
            // base of 3 × 10 = 30, so total and base use different prices.
            item.QuantidadeGrid = 3;
            Assert.Equal(36, item.TotalGrid);
            Assert.Equal(30, item.IcmsBcGrid);
            Assert.Equal(1, avisos);

            item.ValorProdutoDevolucao = 8;
            // Once ValorProdutoDevolucao is 8 the total follows it, 2 × 8 = 16, and
            // SetQuantidadeGrid fires the same notification as the property setter.
            item.SetQuantidadeGrid(2);
            Assert.Equal(16, item.TotalGrid);
            Assert.Equal(2, avisos);
        }

        [Fact]
        public void FreteEOutrasDespesas_EntramNaBaseDoIcms()
        {
            var item = new ItemNotaFiscal { ValorUnitarioComercial = 10, QuantidadeComercial = 3 };
            var avisos = 0;
            item.HandlerPrecoAtualizado += (s, e) => avisos++;

            item.ValorFreteGrid = 5;
            item.ValorOutrasDespesasGrid = 2;
            // The base is 3 × 10 + 5 of freight + 2 of other expenses = 37, for both ICMS and ICMS
            // ST; each of the two setters fires the price event once.
            Assert.Equal(37, item.IcmsBcGrid);
            Assert.Equal(37, item.IcmsBcStGrid);
            Assert.Equal(2, avisos);

            item.Pmc = 11;
            // A price of 15 above the PMC of 11 is stored as 11, so the total is 3 × 11 = 33 and
            // the base 33 + 5 + 2 = 40.
            item.PrecoGrid = 15;
            Assert.Equal(11, item.ValorUnitarioComercial);
            Assert.Equal(33, item.TotalGrid);
            Assert.Equal(40, item.IcmsBcGrid);

            // Preço acima do valor de devolução: as bases usam o preço limitado.
            item.ValorProdutoDevolucao = 9;
            item.PrecoGrid = 10;
            // A price of 10 against a return value of 9 uses 9: 3 × 9 + 7 = 34.
            Assert.Equal(34, item.IcmsBcGrid);
            Assert.Equal(34, item.IcmsBcStGrid);

            // Mudar a quantidade mantém o frete e atualiza as duas bases.
            item.QuantidadeGrid = 4;
            // Four units at 9 plus the same 7 of freight and expenses: 36 + 7 = 43.
            Assert.Equal(43, item.IcmsBcGrid);
            Assert.Equal(43, item.IcmsBcStGrid);
        }

        [Fact]
        public void QuantidadePorCaixaEConferencia()
        {
            var item = new ItemNotaFiscal();
            var avisos = 0;
            item.HandlerQuantidadePorCaixaAtualizada += (s, e) => avisos++;

            // Zero units per box is raised to 1; both assignments fire the notification.
            item.QtdePorCaixaParaEntrada = 0;
            Assert.Equal(1, item.QtdePorCaixaParaEntrada);
            item.QtdePorCaixaParaEntrada = 12;
            Assert.Equal(12, item.QtdePorCaixaParaEntrada);
            Assert.Equal(2, avisos);

            // Without a product the per-box quantity is 1; once a product is set it comes from the
            // QtdUnidade of its DadosProduto entry.
            Assert.Equal(1, item.QuantidadePorCaixa);
            var produto = new Produto();
            produto.DadosProdutos.Add(new DadosProduto { QtdUnidade = 30 });
            item.ProdutoFk = produto;
            Assert.Equal(30, item.QuantidadePorCaixa);

            item.QtdeQueVaiEntrarNoEstoque = 5;
            item.QuantidadeConferida = 4;
            // Conferido returns an image path: the placeholder image while the checked count (4)
            // differs from the quantity to enter (5), the check mark once they match.
            Assert.EndsWith("nada.png", item.Conferido);
            item.QuantidadeConferida = 5;
            Assert.EndsWith("checked-green.png", item.Conferido);
        }

        [Fact]
        public void VincularEDesvincular_AvisamATela()
        {
            var item = new ItemNotaFiscal();
            var eventos = new List<string>();
            item.ItemVinculado += (s, e) => eventos.Add("vinculado");
            item.ItemDesvinculado += (s, e) => eventos.Add("desvinculado");

            item.Vincular();
            Assert.Equal(70, item.DesmarcarWidth);
            Assert.Equal(0, item.MarcarWidth);
            item.Desvincular();
            Assert.Equal(70, item.MarcarWidth);
            // Toggling Marcado raises the same events as Vincular and Desvincular, so the expected
            // list holds the pair twice.
            item.Marcado = true;
            item.Marcado = false;

            Assert.Equal(new[] { "vinculado", "desvinculado", "vinculado", "desvinculado" }, eventos);
        }
    }
}
