/*
 * Checks computed properties of domain entities, and that several of them survive a
 * DataContractSerializer round trip. IdaEVolta writes an object to a MemoryStream and reads it
 * back, so an assertion on the copy shows that either the value itself or the fields it is
 * computed from were serialized. The date-based tests set their dates relative to DateTime.Now.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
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

            // The combo name walks up PlanoContasFk to the root and prefixes each level with " ->
            // level - name". A root on its own gives only its own segment.
            Assert.Equal(" -> 1 - Despesas -> 2 - Administrativas -> 3 - Aluguel", aluguel.NomePlanoContasCombo);
            Assert.Equal(" -> 1 - Despesas", despesas.GetNomePlanoPai(despesas));
        }

        [Fact]
        public void ValorDoPedidoEStatusDoPagamentoFp()
        {
            var pedido = new FarmaciasAppPedido();
            pedido.ItensPedido.Add(new FarmaciasAppItemPedido { Quantidade = 2, PrecoUnitario = 9.5m, PrecoTotal = 19 });
            pedido.ItensPedido.Add(new FarmaciasAppItemPedido { Quantidade = 1, PrecoUnitario = 30, PrecoTotal = 30 });
            // 49 equals both the sum of PrecoTotal and the sum of Quantidade × PrecoUnitario (2 ×
            // 9.5 + 30), so this test does not show which one the property uses.
            Assert.Equal(49, pedido.ValorVenda);
            Assert.Equal(49, IdaEVolta(pedido).ValorVenda);

            Assert.Equal("Pagamento", new PagamentoVendaFp { Status = StatusLancamentoEnum.PAGO }.StatusGrid);
            Assert.Equal("Dívida perdoada", new PagamentoVendaFp { Status = StatusLancamentoEnum.DIVIDA_PERDOADA }.StatusGrid);
        }

        private static T IdaEVolta<T>(T entidade)
        {
            var serializador = new DataContractSerializer(typeof(T));
            using (var memoria = new MemoryStream())
            {
                serializador.WriteObject(memoria, entidade);
                // The stream is rewound so that ReadObject reads from the start and not from the
                // end where WriteObject stopped.
                memoria.Position = 0;
                return (T)serializador.ReadObject(memoria);
            }
        }

        [Fact]
        public void DataContract_LevaOsCamposEOsCalculados()
        {
            Assert.Equal("R$ 12,50", IdaEVolta(new ProdutoPrecoDiferente { PrecoVendaAtual = 12.5m }).PrecoVendaAtualFormatado);
            Assert.Equal("Fechado", IdaEVolta(new InventarioDrogaria { Fechado = true }).Status);
            Assert.Equal(4, IdaEVolta(new ValeCompra { Valor = 10, Restante = 4 }).Restante);
            Assert.Equal(7, IdaEVolta(new ProdutoConsulta { EstoqueMinimo = 7 }).EstoqueMinimo);
            // A Caixa with no closing employee gives an empty string, not null.
            Assert.Equal("", IdaEVolta(new Caixa()).NomeFuncionarioFechamento);
            Assert.Equal("ana", IdaEVolta(new ItemCupomFiscal { FuncionarioFk = new Funcionario { Usuario = "ana" } }).FuncionarioComissaoGrid);
            Assert.EndsWith("empresa-over.png", IdaEVolta(new ViewClientesConsultaSoftware2 { Cnpj = "11.222.333/0001-81" }).CnpjResource);

            Assert.Equal("Hipertensão", IdaEVolta(new Patologia { Descricao = "Hipertensão" }).Descricao);
            Assert.Equal("7891234567895", IdaEVolta(new NumeroEan { Numero = "7891234567895" }).Numero);
            var nota = IdaEVolta(new NumeroNotaFiscal { NumeroNota = "123", NumeroLote = "L9", NumeroNfe = "456" });
            Assert.Equal("123|L9|456", nota.NumeroNota + "|" + nota.NumeroLote + "|" + nota.NumeroNfe);
        }

        [Fact]
        public void StatusDaComissao_PelaDataDeValidade()
        {
            Assert.Equal("Ativa", new ComissaoGrupoComissao().Status);
            // With no dates set the status is "Ativa". A validity date 30 days in the past gives
            // "Expirou".
            Assert.Equal("Expirou", new ComissaoGrupoComissao { DataInicio = DateTime.Now.AddDays(-60), DataValidade = DateTime.Now.AddDays(-30) }.Status);

            Assert.Equal("Ativa", new Comissao().Status);
            Assert.Equal("Expirou", new Comissao { DataInicio = DateTime.Now.AddDays(-60), DataValidade = DateTime.Now.AddDays(-30) }.Status);
        }

        [Fact]
        public void ProdutoReservado_ContaOsMinutosAteExpirar()
        {
            var recente = new ProdutoReservado { DataInclusao = DateTime.Now.AddMinutes(-10), MinutosValidade = 90 };
            // 90 − 10 = 80 minutes remain. The range 79 to 80 allows for the clock moving on
            // between building the object and reading the property.
            Assert.InRange(recente.MinutosRestantes, 79, 80);
            Assert.Equal("#bdd747", recente.MinutosColor);

            var expirada = new ProdutoReservado { DataInclusao = DateTime.Now.AddMinutes(-40), MinutosValidade = 30 };
            // 40 minutes have passed against a 30-minute validity, so the result stops at 0
            // instead of going to −10, and the colour changes.
            Assert.Equal(0, expirada.MinutosRestantes);
            Assert.Equal("#db4132", expirada.MinutosColor);
        }
    }
}
