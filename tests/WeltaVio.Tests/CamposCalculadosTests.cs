using System;
using WeltaVio.Dominio.ModelosTabelas;
using Xunit;

namespace WeltaVio.Tests
{
    // D12: campos calculados das entidades.
    public class CamposCalculadosTests
    {
        [Fact]
        public void NomeDoPlanoComOsPais()
        {
            var despesas = new PlanoContas { Nivel = 1, NomePlanoContas = "Despesas" };
            var administrativas = new PlanoContas { Nivel = 2, NomePlanoContas = "Administrativas", PlanoContasFk = despesas };
            var aluguel = new PlanoContas { Nivel = 3, NomePlanoContas = "Aluguel", PlanoContasFk = administrativas };

            Assert.Equal(" -> 1 - Despesas -> 2 - Administrativas -> 3 - Aluguel", aluguel.NomePlanoContasCombo);
            Assert.Equal(" -> 1 - Despesas", despesas.GetNomePlanoPai(despesas));
        }

        [Fact]
        public void ValorDoPedidoEStatusDoPagamentoFp()
        {
            var pedido = new FarmaciasAppPedido();
            pedido.ItensPedido.Add(new FarmaciasAppItemPedido { Quantidade = 2, PrecoUnitario = 9.5m, PrecoTotal = 19 });
            pedido.ItensPedido.Add(new FarmaciasAppItemPedido { Quantidade = 1, PrecoUnitario = 30, PrecoTotal = 30 });
            Assert.Equal(49, pedido.ValorVenda);

            Assert.Equal("Pagamento", new PagamentoVendaFp { Status = StatusLancamentoEnum.PAGO }.StatusGrid);
            Assert.Equal("Dívida perdoada", new PagamentoVendaFp { Status = StatusLancamentoEnum.DIVIDA_PERDOADA }.StatusGrid);
        }

        [Fact]
        public void ProdutoReservado_ContaOsMinutosAteExpirar()
        {
            var recente = new ProdutoReservado { DataInclusao = DateTime.Now.AddMinutes(-10), MinutosValidade = 90 };
            Assert.InRange(recente.MinutosRestantes, 79, 80);
            Assert.Equal("#bdd747", recente.MinutosColor);

            var expirada = new ProdutoReservado { DataInclusao = DateTime.Now.AddMinutes(-40), MinutosValidade = 30 };
            Assert.Equal(0, expirada.MinutosRestantes);
            Assert.Equal("#db4132", expirada.MinutosColor);
        }
    }
}
