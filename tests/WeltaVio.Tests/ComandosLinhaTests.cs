/*
 * Checks that the row-command methods on grid entities raise their event, passing the entity as
 * sender or the related product in the event args, and that calling them with no subscriber does
 * not throw.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
using Xunit;

namespace WeltaVio.Tests
{
    // D6: os comandos das linhas das grids avisam a tela pelo evento.
    public class ComandosLinhaTests
    {
        [Fact]
        public void CadaTipoDeHandler_RecebeOEventoDoComando()
        {
            object remetente = null;

            var promocao = new ViewPromocoesSoftware();
            promocao.ItemExcluido += (s, e) => remetente = s;
            promocao.Excluir();
            Assert.Same(promocao, remetente);

            var lancamento = new Lancamento();
            lancamento.ItemPago += (s, e) => remetente = s;
            lancamento.Pagar();
            Assert.Same(lancamento, remetente);

            var produto = new Produto();
            Produto produtoDoEvento = null;
            var item = new ItemNotaFiscal { ProdutoFk = produto };
            // For ItemNotaFiscal the test reads the product from e.ProdutoFk, not from the sender.
            item.ItemQtdePorCaixaAlterada += (s, e) => produtoDoEvento = e.ProdutoFk;
            item.MudarQtdePorCaixa();
            Assert.Same(produto, produtoDoEvento);
        }

        [Fact]
        public void SemOuvinte_ComandoNaoFalha()
        {
            // No handlers are attached, so the test passes as long as none of these calls throws.
            new ViewPromocoesSoftware().Alterar();
            new Lancamento().Parcelar();
            new ItemNotaFiscal().MudarQtdePorCaixa();
        }
    }
}
