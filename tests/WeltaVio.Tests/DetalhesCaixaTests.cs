/*
 * Checks how DetalhesCaixa totals an open cash register. LoadTotaisDoCaixaAberto combines the
 * Caixa's opening amounts with the lançamento origins and fills one final value per payment
 * method. FormataDetalhamento turns report rows into the register's identification, status, entry,
 * exit and balance texts, and a list of cash rows. In both methods the last bool, when true,
 * leaves out rows with IsFp "S". The helpers Lancamento and Movimento fill defaults, so each row
 * only sets what differs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Relatorios;
using WeltaVio.Dominio.Views;
using WeltaVio.WebApi.AcessoDados.SharedUtil;
using Xunit;

namespace WeltaVio.Tests
{
    // S2: totais e detalhamento do caixa aberto.
    public class DetalhesCaixaTests
    {
        /// <summary>
        /// The history text is compared literally: the 20 withdrawal with this history is counted
        /// in ValorRetiradoTrocoEntrega.
        /// </summary>
        private const string TrocoEntrega = "VALOR RETIRADO DO CAIXA PARA UTILIZAÇÃO NO TROCO DA ENTREGA";

        public DetalhesCaixaTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        }

        private static ViewOrigensLancamentoCaixaSoftware Lancamento(int origem, MeioPagamento meio, decimal valor,
            TipoOrigemLancamento tipo = TipoOrigemLancamento.Entrada, StatusLancamento status = StatusLancamento.Normal,
            string historico = "VENDA", string isFp = "N", decimal taxa = 0)
        {
            return new ViewOrigensLancamentoCaixaSoftware
            {
                IdOrigemLancamento = origem, MeioPagamento = (int)meio, ValorTotal = valor, TipoOrigemLancamento = (int)tipo,
                StatusLancamento = (int)status, HistoricoLancamento = historico, IsFp = isFp, TaxaCartaoEmReais = taxa
            };
        }

        private static List<ViewOrigensLancamentoCaixaSoftware> OrigensDoCaixa()
        {
            // This 999 cash row is a sale pending receipt, and the expected cash total of 172
            // leaves it out.
            var pendente = Lancamento(10, MeioPagamento.Dinheiro, 999);
            pendente.IdCupomFiscal = 44;
            pendente.TipoVenda = 2;
            pendente.StatusOrigemLancamento = (int)StatusOrigemLancamento.PendenciaRecebimento;

            return new List<ViewOrigensLancamentoCaixaSoftware>
            {
                Lancamento(1, MeioPagamento.Dinheiro, 50),
                Lancamento(1, MeioPagamento.CartaoDebito, 25),
                Lancamento(2, MeioPagamento.Dinheiro, 20, TipoOrigemLancamento.Saida, historico: TrocoEntrega),
                Lancamento(3, MeioPagamento.Dinheiro, 30, status: StatusLancamento.QuitacaoParcial),
                Lancamento(4, MeioPagamento.Cheque, 15),
                Lancamento(5, MeioPagamento.CartaoDebitoHelperPos, 100, taxa: 2),
                Lancamento(6, MeioPagamento.CartaoCreditoHelperPos, 50, taxa: 1.5m),
                Lancamento(7, MeioPagamento.PixHelper, 40),
                Lancamento(8, MeioPagamento.CartaoCredito, 60),
                Lancamento(9, MeioPagamento.CartaoCredito, 10, TipoOrigemLancamento.Saida),
                pendente,
                Lancamento(11, MeioPagamento.Dinheiro, 12, isFp: "S")
            };
        }

        [Fact]
        public void LoadTotaisDoCaixaAberto_SomaCadaMeioDePagamento()
        {
            var caixa = new Caixa { ValorInicialDinheiro = 100, ValorInicialCheque = 10 };
            var detalhes = new DetalhesCaixa();

            detalhes.LoadTotaisDoCaixaAberto(caixa, OrigensDoCaixa(), false);

            // Cash is 100 + 50 − 20 + 30 + 12 = 172. Cheque is 10 + 15 = 25, and card credit is 60
            // − 10 = 50. POS is (100 − 2) + (50 − 1.5) = 146.5, with each card fee subtracted.
            Assert.Equal(172, detalhes.ValorFinalDinheiro);
            Assert.Equal(25, detalhes.ValorFinalCheque);
            Assert.Equal(25, detalhes.ValorFinalCartaoDebito);
            Assert.Equal(50, detalhes.ValorFinalCartaoCredito);
            Assert.Equal(146.5m, detalhes.ValorFinalPos);
            Assert.Equal(98, detalhes.ValorFinalPosDebito);
            Assert.Equal(48.5m, detalhes.ValorFinalPosCredito);
            Assert.Equal(40, detalhes.ValorFinalPix);
            Assert.Equal(20, detalhes.ValorRetiradoTrocoEntrega);
            Assert.Equal(12, detalhes.ValorFp);
            Assert.Equal("R$30", detalhes.ProText);

            // Recarregar o mesmo caixa não acumula o FP.
            detalhes.LoadTotaisDoCaixaAberto(caixa, OrigensDoCaixa(), false);
            // Loading the same register again sets ValorFp instead of adding to it, so it stays at
            // 12.
            Assert.Equal(12, detalhes.ValorFp);

            var semFp = new DetalhesCaixa();
            semFp.LoadTotaisDoCaixaAberto(caixa, OrigensDoCaixa(), true);
            // Leaving out the FP row gives 172 − 12 = 160.
            Assert.Equal(160, semFp.ValorFinalDinheiro);
            Assert.Equal(0, semFp.ValorFp);
        }

        private static ViewConferenciaCaixaReport Movimento(int lancamento, int meio, decimal valor, string historico = "VENDA",
            int idCupom = 0, string isFp = "N")
        {
            return new ViewConferenciaCaixaReport
            {
                IdCaixa = 7, NomeCaixa = "Caixa 1", StatusCaixa = (int)StatusCaixa.Aberto, NomeFuncionarioAbertura = "Ana",
                DataHoraAbertura = new DateTime(2026, 12, 10, 8, 0, 0), ValorInicialDinheiro = 100, IdLancamento = lancamento,
                MeioPagamento = meio, Valor = valor, Historico = historico, HistoricoLancamento = historico, IdCupom = idCupom, IsFp = isFp
            };
        }

        [Fact]
        public void FormataDetalhamento_SeparaDinheiroECartaoEAbateDescontoDaVendaPrazo()
        {
            var pagamentoPrazo = Movimento(5, 4, 40, "PAGAMENTO A PRAZO");
            pagamentoPrazo.IdPagamentoVendaPrazo = 9;
            pagamentoPrazo.TipoVenda = 2;
            var desconto = Movimento(6, 4, -5, "DESCONTO CONCEDIDO AO CLIENTE COMO ACORDO");
            desconto.IdPagamentoVendaPrazo = 9;
            var vendaDinheiro = Movimento(1, 4, 50, idCupom: 1);
            var vendaCartao = Movimento(3, (int)MeioPagamento.CartaoDebito, 30, idCupom: 1);
            vendaCartao.TaxaCartaoEmReais = 1;
            var lista = new List<ViewConferenciaCaixaReport>
            {
                vendaDinheiro, Movimento(2, 4, -20, "SANGRIA"), vendaCartao, Movimento(4, 4, 12, isFp: "S"), pagamentoPrazo, desconto
            };
            var detalhes = new DetalhesCaixa();

            detalhes.FormataDetalhamento(new Funcionario { Nome = "Bruno" }, lista, 160.456m, false);

            Assert.Equal("Caixa 1 | nº 7", detalhes.IdentificacaoCaixa);
            Assert.Equal("Aberto", detalhes.Status);
            Assert.Equal("Bruno", detalhes.FuncionarioFechamento);
            // The current cash amount 160.456 becomes 160.46 at two decimals.
            Assert.Equal(160.46m, detalhes.ValorAtualDinheiro);
            Assert.Equal(12, detalhes.ValorFinalFp);
            Assert.Equal(20, detalhes.ValorFinalRetiradas);
            // The 40 term payment and the −5 discount share IdPagamentoVendaPrazo 9, so the term
            // total is 35. The discount row is also removed from the list the caller passed in.
            Assert.Equal(35, detalhes.ValorFinalVendasPrazo);
            Assert.DoesNotContain(desconto, lista);
            Assert.Equal(4, detalhes.ListaPesquisaDinheiro.Count);
            // Four cash rows are left: sale, withdrawal, FP and term payment. Entries are 50 + 12
            // + 35 = 97, and 97 − 20 = 77.
            Assert.Equal("Entradas R$97", detalhes.EntradasDinheiro);
            Assert.Equal("Saídas R$-20", detalhes.SaidasDinheiro);
            Assert.Equal("Saldo R$77", detalhes.SaldoDinheiro);
            // The card entry is 30 less the fee of 1, so 29, while the card balance shows 30.
            Assert.Equal("Entradas R$29", detalhes.EntradasCartao);
            Assert.Equal("Saldo R$30", detalhes.SaldoCartao);
            Assert.Equal("#db4132", vendaCartao.CorTexto);
            Assert.Equal("#db4132", vendaDinheiro.CorTexto);

            var semFp = new DetalhesCaixa();
            semFp.FormataDetalhamento(new Funcionario { Nome = "Bruno" }, new List<ViewConferenciaCaixaReport> { Movimento(1, 4, 50), Movimento(4, 4, 12, isFp: "S") }, 62, true);
            // With the flag set, the FP row of 12 is left out, so cash entries are only the 50.
            Assert.Equal(0, semFp.ValorFinalFp);
            Assert.Equal("Entradas R$50", semFp.EntradasDinheiro);
        }
    }
}
