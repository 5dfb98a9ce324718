/*
 * Covers sale items: which image a benefit program or authoriser name maps to, how an authoriser
 * picks its application folder, how quantities are clamped, and how descriptions are shown in
 * title case. The folder test creates a real temporary directory and removes it in a finally
 * block.
 */
using System.Collections.Generic;
using System.IO;
using WeltaVio.Dominio.ModelosTabelas;
using Xunit;

namespace WeltaVio.Tests
{
    // D5: itens da venda, PBM e autorizadores.
    public class ItensVendaTests
    {
        /// <summary>
        /// Base of every expected image path; each assertion appends the relative file name.
        /// </summary>
        private const string Imagens = "pack://application:,,,/WeltaVio.Sistema;component/Images/";

        [Fact]
        public void ImagensDoPbmEDoAutorizador()
        {
            var item = new ItemCupomFiscal();
            item.SetImagePath("Novartis Vale Mais Saúde");
            Assert.Equal(Imagens + "pbm/vale-mais-saude.png", item.PbmImageSource);
            Assert.Equal(Imagens + "pbm/vale-mais-saude.png", item.PbmImageSourceOver);
            // A name with no mapping falls back to the placeholder image instead of leaving the
            // path empty.
            item.SetImagePath("Programa Desconhecido");
            Assert.Equal(Imagens + "nada.png", item.PbmImageSource);
            item.SetImagePathAutorizador("Portal TrnCentre");
            Assert.Equal(Imagens + "pbm/portal-da-drogaria.png", item.PbmImageSource);

            var itemPbm = new ItemPbm { PbmFk = new Pbm { NomePbm = "E-pharma PBM" } };
            Assert.Equal(Imagens + "pbm/epharma.png", itemPbm.GetImagePath().Key);
            // GetImagePath returns a pair: its Value is expected null for an unknown program name,
            // and its Key is null when no PbmFk is set.
            Assert.Null(new ItemPbm { PbmFk = new Pbm { NomePbm = "Outro" } }.GetImagePath().Value);
            Assert.Null(new ItemPbm().GetImagePath().Key);
        }

        [Fact]
        public void GetPathValido_PrimeiroCaminhoQueExiste()
        {
            var existente = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "weltavio-fp-" + Path.GetRandomFileName())).FullName;
            try
            {
                // PastaAplicativo holds folders separated by ';', giving three candidates; the
                // temporary folder is returned because it is the first that exists, ahead of the
                // later '/tmp'.
                var autorizador = new AutorizadorPbm { PastaAplicativo = "/nao/existe/fp;" + existente + ";/tmp" };
                Assert.Equal(3, autorizador.Caminhos.Count);
                Assert.Equal(existente, autorizador.GetPathValido());

                // When no candidate exists the result is null.
                Assert.Null(new AutorizadorPbm { PastaAplicativo = "/nao/existe/a;/nao/existe/b" }.GetPathValido());
            }
            finally
            {
                Directory.Delete(existente);
            }
        }

        [Fact]
        public void QuantidadesDoItem()
        {
            var item = new ItemCupomFiscal { Quantidade = 30, Preco = 2 };
            var avisos = 0;
            item.HandlerQuantidadeAtualizada += (s, e) => avisos++;

            // 30 units in boxes of 10 show as 3 in the grid.
            item.QuantidadeCaixaCheia = 10;
            Assert.Equal(3, item.QuantidadeGrid);

            // A grid quantity of 0 leaves Quantidade at 1 and fires one notification.
            item.QuantidadeGrid = 0;
            Assert.Equal(1, item.Quantidade);
            Assert.Equal(1, avisos);

            // The PBM quantity cannot exceed Quantidade: 5 becomes 1 while Quantidade is 1, and
            // stays 5 once Quantidade is 6.
            item.QuantidadePbm = 5;
            Assert.Equal(1, item.QuantidadePbm);
            item.Quantidade = 6;
            item.QuantidadePbm = 5;
            Assert.Equal(5, item.QuantidadePbm);
        }

        [Fact]
        public void TextosDeExibicao_EmTitleCase()
        {
            var dipirona = new ItemCupomFiscal { DescricaoItem = "DIPIRONA SODICA 500MG" };
            Assert.Equal("Dipirona Sodica 500Mg", dipirona.DescricaoItemGrid);

            var cupom = new CupomFiscal();
            cupom.ItensCupomFiscal.Add(dipirona);
            cupom.ItensCupomFiscal.Add(new ItemCupomFiscal { DescricaoItem = "PROTETOR SOLAR FACIAL COM COR FPS 60" });
            // Descriptions are joined with ';' and no trailing separator; the second is cut to its
            // first 30 characters, keeping the trailing space.
            Assert.Equal("Dipirona Sodica 500Mg;Protetor Solar Facial Com Cor ", cupom.ProdutosVendaGrid);
        }
    }
}
