using System;
using WeltaVio.Dominio.ModelosTabelas;
using Xunit;

namespace WeltaVio.Tests
{
    // D3: juros e multa de lançamento vencido; vencimento pelo dia de fechamento e de recebimento.
    public class FinanceiroTests
    {
        [Fact]
        public void AplicaJurosMulta_SoNoLancamentoVencido()
        {
            var hoje = DateTime.Now.Date;
            var vencido = new Lancamento { Valor = 100, StatusLancamento = StatusLancamentoEnum.ABERTO, DataVencimento = hoje.AddDays(-10), DataLancamento = hoje };
            vencido.AplicaJurosMulta(1, 2);
            // 10.46 matches 100 × (1.01^10 − 1), that is 1% compounded over the 10 overdue days;
            // the fine is 2% of 100.
            Assert.Equal(10.46m, Math.Round(vencido.Juros, 2));
            Assert.Equal(2, vencido.Multa);

            // Not yet due: interest and fine already set are cleared to zero.
            var aVencer = new Lancamento { Valor = 100, StatusLancamento = StatusLancamentoEnum.ABERTO, DataVencimento = hoje.AddDays(5), DataLancamento = hoje, Juros = 3, Multa = 4 };
            aVencer.AplicaJurosMulta(1, 2);
            Assert.Equal(0, aVencer.Juros);
            Assert.Equal(0, aVencer.Multa);

            // A paid entry takes no interest even when overdue.
            var pago = new Lancamento { Valor = 100, StatusLancamento = StatusLancamentoEnum.PAGO, DataVencimento = hoje.AddDays(-10), DataLancamento = hoje };
            pago.AplicaJurosMulta(1, 2);
            Assert.Equal(0, pago.Juros);
        }

        [Fact]
        public void CalculaDataVencimentoLancto_PeloFechamentoERecebimento()
        {
            // Expectations are built from today's date, so the test holds on any day.
            var hoje = DateTime.Now.Date;
            var primeiroDoMes = new DateTime(hoje.Year, hoje.Month, 1);
            // AddMonths clamps the day, so two months after 31 December is the end of February.
            var fimDoMes = primeiroDoMes.AddMonths(1).AddDays(-1);

            // Recebimento em trinta dias: um mês por parcela a partir de hoje.
            Assert.Equal(hoje.AddMonths(2), OrigemLancamento.CalculaDataVencimentoLancto(5, 20, true, 2));

            // Fecha e recebe no último dia do mês (31 vira o último dia): terceira parcela dois meses depois.
            Assert.Equal(fimDoMes.AddMonths(2), OrigemLancamento.CalculaDataVencimentoLancto(31, 31, false, 3));

            // Recebe no dia 1, antes do fechamento no fim do mês: vai para o mês seguinte.
            Assert.Equal(primeiroDoMes.AddMonths(1), OrigemLancamento.CalculaDataVencimentoLancto(1, 31, false, 1));

            // Fechamento no dia 1 já passou (em qualquer dia que não o primeiro): fecha e recebe no mês seguinte.
            Assert.Equal(hoje.Day == 1 ? hoje : primeiroDoMes.AddMonths(1), OrigemLancamento.CalculaDataVencimentoLancto(1, 1, false, 1));
        }
    }
}
