/*
 * Computes a register's running totals and the display strings for its closing detail.
 * LoadTotaisDoCaixaAberto walks an open register's lançamento rows, grouped by origin, and adds
 * them into per-payment-method Valor* totals. FormataDetalhamento fills header fields from the
 * first report row and calls FormataListas, which splits the rows into a cash list and a
 * card/POS/Pix list. FormataListas also nets discount rows into their deferred-payment rows and
 * drops them; FormataDetalhamento then builds the Entradas/Saídas/Saldo strings. Both public
 * methods write the same instance properties, and FormataListas changes both the rows and the
 * caller's list.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Relatorios;
using WeltaVio.Dominio.Views;

#endregion

namespace WeltaVio.WebApi.AcessoDados.SharedUtil
{
    public class DetalhesCaixa
    {
        #region Propriedades

        public string IdentificacaoCaixa { get; set; }
        public string DataAbertura { get; set; }
        /// <summary>
        /// Raw DateTime of the first report row's opening, kept alongside the string form
        /// DataAbertura.
        /// </summary>
        public DateTime DataAberturaAsDate { get; set; }
        public string DataFechamento { get; set; }
        public string Status { get; set; }
        public string FuncionarioAbertura { get; set; }
        public string FuncionarioFechamento { get; set; }
        /// <summary>
        /// Set by FormataDetalhamento from the report rows, whereas ValorInicialDinheiro is set by
        /// LoadTotaisDoCaixaAberto from the Caixa entity.
        /// </summary>
        public decimal SaldoInicialDinheiro { get; set; }
        /// <summary>
        /// The valorFinalDinheiro argument of FormataDetalhamento, rounded to two places with
        /// banker's rounding (10.125 becomes 10.12).
        /// </summary>
        public decimal ValorAtualDinheiro { get; set; }
        public decimal ValorInicialDinheiro { get; set; }
        public decimal ValorInicialCheque { get; set; }
        public decimal ValorFinalDinheiro { get; set; }
        public decimal ValorFinalCheque { get; set; }
        public decimal ValorFinalCartaoDebito { get; set; }
        public decimal ValorFinalCartaoCredito { get; set; }

        /// <summary>
        /// POS card totals are net of TaxaCartaoEmReais; ValorFinalPos is the sum of the debit and
        /// credit parts below.
        /// </summary>
        public decimal ValorFinalPos { get; set; }

        public decimal ValorFinalPosCredito { get; set; }

        public decimal ValorFinalPosDebito { get; set; }
        public decimal ValorFinalPix { get; set; }
        public decimal ValorRetiradoTrocoEntrega { get; set; }
        /// <summary>
        /// ValorFp is accumulated by LoadTotaisDoCaixaAberto from lançamento rows, while
        /// ValorFinalFp is summed by FormataDetalhamento from report rows.
        /// </summary>
        public decimal ValorFp { get; set; }
        public decimal ValorFinalFp { get; set; }
        public decimal ValorFinalRetiradas { get; set; }
        public decimal ValorFinalVendasPrazo { get; set; }

        public string EntradasDinheiro { get; set; }
        /// <summary>
        /// Unrounded numeric twin of the EntradasDinheiro display string.
        /// </summary>
        public decimal EntradasDinheiroValue { get; set; }
        
        public string SaidasDinheiro { get; set; }
        public string SaldoDinheiro { get; set; }

        /// <summary>
        /// Public field rather than a property, because FormataDetalhamento passes it as an out
        /// argument to FormataListas.
        /// </summary>
        public List<ViewConferenciaCaixaReport> ListaPesquisaDinheiro;

        public string EntradasCartao { get; set; }
        public string SaidasCartao { get; set; }
        public string SaldoCartao { get; set; }

        public List<ViewConferenciaCaixaReport> ListaPesquisaCartao;

        /// <summary>
        /// Text built from the cash moved in partial-settlement (QuitacaoParcial) rows, with "R$"
        /// prepended.
        /// </summary>
        public string ProText { get; set; }

        #endregion
        
        #region Metodos

        /// <summary>
        /// Only the totals reset at the start are recomputed on each call; other properties such as
        /// ValorFinalRetiradas keep their earlier values.
        /// </summary>
        public void LoadTotaisDoCaixaAberto(Caixa caixa,
                                            List<ViewOrigensLancamentoCaixaSoftware> origensDoCaixaAberto, bool naoExibeFp)
        {
            try
            {
                // Holds the first row seen for each IdOrigemLancamento, so each origin is
                // processed once even though many rows share it.
                var idList = new List<ViewOrigensLancamentoCaixaSoftware>();

                ValorInicialDinheiro = caixa.ValorInicialDinheiro;
                ValorInicialCheque = caixa.ValorInicialCheque;
                decimal valorDinheiroProCliente = 0;
                ValorFinalDinheiro = decimal.Zero;
                ValorFinalCheque = decimal.Zero;
                ValorFinalCartaoDebito = decimal.Zero;
                ValorFinalCartaoCredito = decimal.Zero;
                ValorFinalPos = decimal.Zero;
                ValorFinalPosCredito = decimal.Zero;
                ValorFinalPosDebito = decimal.Zero;
                ValorFinalPix = decimal.Zero;
                ValorRetiradoTrocoEntrega = decimal.Zero;
                ValorFp = decimal.Zero;

                // Keeps only rows whose IsFp is exactly "N"; rows with any other value, including
                // null, are dropped as well.
                if (naoExibeFp)
                    origensDoCaixaAberto = origensDoCaixaAberto.Where(o => o.IsFp == "N").ToList();

                if (origensDoCaixaAberto.Any())
                {
                    foreach (var origem in origensDoCaixaAberto)
                    {
                        // Later rows of an origin already handled are skipped here, because the
                        // whole group was summed when its first row was met.
                        if (idList.Any(o => o.IdOrigemLancamento == origem.IdOrigemLancamento))
                            continue;

                        idList.Add(origem);

                        // Deferred query over every row of this origin; the origin-level checks
                        // below (TipoOrigemLancamento, TipoVenda, status) read the first row only.
                        var subLancamentos =
                            origensDoCaixaAberto.Where(o => o.IdOrigemLancamento == origem.IdOrigemLancamento);

                        // Sales with a fiscal coupon and TipoVenda 1, 2 or 6 whose origin is still
                        // pending receipt are left out entirely. Enum values are compared through
                        // GetHashCode, which yields the underlying int for int-backed enums.
                        if (origem.IdCupomFiscal > 0 && (origem.TipoVenda == 1 || origem.TipoVenda == 2 || origem.TipoVenda == 6)
                            && origem.StatusOrigemLancamento == StatusOrigemLancamento.PendenciaRecebimento.GetHashCode())
                            continue;

                        foreach (var dv in subLancamentos)
                        { 
                            //Não trata o fp na tela de fechamento, porém o fp deve ser somado no valor final do dinheiro, pois o fp é dinheiro na gaveta também.
                            if (dv.IsFp == "S" && !naoExibeFp && dv.StatusLancamento == StatusLancamento.Normal.GetHashCode())
                                ValorFp += dv.ValorTotal;

                            // Each row lands in at most one payment-method branch; method values
                            // not listed here add nothing except to ValorFp.
                            if (dv.MeioPagamento == MeioPagamento.Dinheiro.GetHashCode())
                            {
                                // Outgoing troco rows are counted regardless of status; the
                                // QuitacaoParcial branch below excludes Saída origins, so such a
                                // row is not counted twice.
                                if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Saida.GetHashCode() && dv.HistoricoLancamento.Contains("VALOR RETIRADO DO CAIXA PARA UTILIZAÇÃO NO TROCO DA ENTREGA"))
                                {
                                    ValorRetiradoTrocoEntrega += dv.ValorTotal;
                                }
                                // Only Normal rows move the cash total here; QuitacaoParcial rows
                                // are handled next and also feed valorDinheiroProCliente.
                                if (dv.StatusLancamento == StatusLancamento.Normal.GetHashCode())
                                {
                                    if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                        ValorFinalDinheiro += dv.ValorTotal;
                                    else
                                        ValorFinalDinheiro -= dv.ValorTotal;

                                }



                                //Para caso de cancelamento de produzida no dia que deve ser convertido em desconto verificar os lançamentos de quitacao
                                if (dv.StatusLancamento == StatusLancamento.QuitacaoParcial.GetHashCode())
                                {
                                    // Non-outgoing partial-settlement rows carrying the troco
                                    // history are counted here instead of by the check above.
                                    if (origem.TipoOrigemLancamento != TipoOrigemLancamento.Saida.GetHashCode() && dv.HistoricoLancamento.Contains("VALOR RETIRADO DO CAIXA PARA UTILIZAÇÃO NO TROCO DA ENTREGA"))
                                    {
                                        ValorRetiradoTrocoEntrega += dv.ValorTotal;
                                    }

                                    // Example: an incoming partial row of 30 and an outgoing one
                                    // of 10 leave both ValorFinalDinheiro and
                                    // valorDinheiroProCliente 20 higher.
                                    if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    {
                                        ValorFinalDinheiro += dv.ValorTotal;
                                        valorDinheiroProCliente += dv.ValorTotal;
                                    }
                                    else
                                    {
                                        ValorFinalDinheiro -= dv.ValorTotal;
                                        valorDinheiroProCliente -= dv.ValorTotal;
                                    }
                                }

                            }
                            else if (dv.MeioPagamento == MeioPagamento.Cheque.GetHashCode())
                            {
                                // Cheque rows change the cheque total whatever their status.
                                if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    ValorFinalCheque += dv.ValorTotal;
                                else
                                    ValorFinalCheque -= dv.ValorTotal;

                                // A partial-settlement cheque row also moves the cash total and
                                // valorDinheiroProCliente, so the same amount appears in both
                                // totals.
                                if (dv.StatusLancamento == StatusLancamento.QuitacaoParcial.GetHashCode())
                                {
                                    if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    {
                                        ValorFinalDinheiro += dv.ValorTotal;
                                        valorDinheiroProCliente += dv.ValorTotal;
                                    }
                                    else
                                    {
                                        ValorFinalDinheiro -= dv.ValorTotal;
                                        valorDinheiroProCliente -= dv.ValorTotal;
                                    }
                                }
                            }
                            else if (dv.MeioPagamento == MeioPagamento.CartaoDebito.GetHashCode())
                            {
                                // Plain debit and credit rows are summed whatever their status and
                                // gross of any card fee.
                                if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    ValorFinalCartaoDebito += dv.ValorTotal;
                                else
                                    ValorFinalCartaoDebito -= dv.ValorTotal;
                            }
                            else if (dv.MeioPagamento == MeioPagamento.CartaoCredito.GetHashCode())
                            {
                                if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    ValorFinalCartaoCredito += dv.ValorTotal;
                                else
                                    ValorFinalCartaoCredito -= dv.ValorTotal;
                            }
                            else if (dv.MeioPagamento == MeioPagamento.CartaoDebitoHelperPos.GetHashCode() || dv.MeioPagamento == MeioPagamento.CartaoCreditoHelperPos.GetHashCode())
                            {
                                // POS rows count only when Normal or QuitacaoParcial, and are
                                // always taken net of the fee.
                                if (dv.StatusLancamento == StatusLancamento.Normal.GetHashCode() || dv.StatusLancamento == StatusLancamento.QuitacaoParcial.GetHashCode())
                                {
                                    if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                    {
                                        // Example: ValorTotal 100 with TaxaCartaoEmReais 2.5 adds
                                        // 97.5 to ValorFinalPos and to the matching debit or
                                        // credit total.
                                        ValorFinalPos += (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                        if (dv.MeioPagamento == MeioPagamento.CartaoDebitoHelperPos.GetHashCode())
                                            ValorFinalPosDebito += (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                        else
                                            ValorFinalPosCredito += (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                    }
                                    else
                                    {
                                        ValorFinalPos -= (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                        if (dv.MeioPagamento == MeioPagamento.CartaoDebitoHelperPos.GetHashCode())
                                            ValorFinalPosDebito -= (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                        else
                                            ValorFinalPosCredito -= (dv.ValorTotal - dv.TaxaCartaoEmReais);
                                    }
                                }
                            }
                            else if (dv.MeioPagamento == MeioPagamento.PixHelper.GetHashCode())
                            {
                                // Incoming Pix rows count only when Normal or QuitacaoParcial;
                                // outgoing ones are subtracted whatever their status.
                                if (origem.TipoOrigemLancamento == TipoOrigemLancamento.Entrada.GetHashCode())
                                {
                                    if (dv.StatusLancamento == StatusLancamento.Normal.GetHashCode() ||
                                        dv.StatusLancamento == StatusLancamento.QuitacaoParcial.GetHashCode())
                                        ValorFinalPix += dv.ValorTotal;
                                }
                                else
                                {
                                    ValorFinalPix -= dv.ValorTotal;
                                }
                            }
                        }
                    }
                }

                // Opening balances are added after the loop, so the totals hold opening balance
                // plus net movement.
                ValorFinalDinheiro += ValorInicialDinheiro;
                ValorFinalCheque += ValorInicialCheque;
                // The number is concatenated with its current-culture string form, without
                // rounding.
                ProText = "R$" + valorDinheiroProCliente;
            }
            finally
            {
            }
        }

        /// <summary>
        /// list must hold at least one row, since First() throws on an empty list. The caller's
        /// list and its rows are changed by FormataListas.
        /// </summary>
        public void FormataDetalhamento(Funcionario usuario, List<ViewConferenciaCaixaReport> list, decimal valorFinalDinheiro, bool naoExibeFp)
        {
            // Header fields come from the first row only, on the assumption that every row belongs
            // to the same register.
            IdentificacaoCaixa = list.First().NomeCaixa + " | nº " + list.First().IdCaixa;

            DataAbertura = list.First().DataHoraAbertura.ToString();
            DataAberturaAsDate = list.First().DataHoraAbertura;
            DataFechamento = list.First().DataHoraFechamento.ToString();

            Status = list.First().StatusCaixa == (int)StatusCaixa.Aberto ? "Aberto" : "Fechado";

            FuncionarioAbertura = list.First().NomeFuncionarioAbertura;

            // The closing employee is the user passed in, not a value read from the rows.
            FuncionarioFechamento = usuario.Nome;

            SaldoInicialDinheiro = list.First().ValorInicialDinheiro;
            ValorAtualDinheiro = Math.Round(valorFinalDinheiro, 2, MidpointRounding.ToEven);

            ValorInicialCheque = list.First().ValorInicialCheque;

            // With naoExibeFp set, FP is zeroed here; otherwise it is the rounded sum of rows
            // flagged "S".
            if (naoExibeFp)
            {
                ValorFinalFp = decimal.Zero;
            }
            else
                ValorFinalFp = Math.Round(list.Where(i => i.IsFp == "S").Sum(i => i.Valor), 2, MidpointRounding.ToEven);

            // Computed before FormataListas, so it sees the rows before any discount netting or
            // removal. Negative values are summed and negated: rows of -50 and -20 give 70. Rows
            // whose history marks a discount agreement are excluded.
            ValorFinalRetiradas = list.Where(i => i.Valor < decimal.Zero
                && !i.HistoricoLancamento.Contains("DESCONTO CONCEDIDO AO CLIENTE COMO ACORDO")).Sum(i => i.Valor) * -1;

            // Both list fields are replaced by new lists, and rows removed there also leave the
            // list argument.
            FormataListas(list, out ListaPesquisaDinheiro, out ListaPesquisaCartao);

            // Computed after FormataListas, so it uses the netted values and excludes the discount
            // rows that were removed.
            ValorFinalVendasPrazo = list.Where(i => i.IdPagamentoVendaPrazo > 0).Sum(i => i.Valor);

            // Only the two display lists are filtered; list itself keeps its FP rows, so the Saldo
            // strings below still include them.
            if (naoExibeFp)
            {
                ListaPesquisaDinheiro = ListaPesquisaDinheiro.Where(i => i.IsFp == "N").ToList();

                ListaPesquisaCartao = ListaPesquisaCartao.Where(i => i.IsFp == "N").ToList();
            }

            decimal entradasDinheiro = 0;
            decimal saidasDinheiro = 0;

            // Zero-valued rows count as neither entry nor exit; exits keep their negative sign, so
            // rows 100, -30 and 0 give entries 100 and exits -30.
            foreach (var movimento in ListaPesquisaDinheiro)
            {
                if (movimento.Valor > 0)
                    entradasDinheiro += movimento.Valor;

                if (movimento.Valor < 0)
                    saidasDinheiro += movimento.Valor;
            }

            EntradasDinheiroValue = entradasDinheiro;
            EntradasDinheiro = "Entradas R$" + Math.Round(entradasDinheiro, 2, MidpointRounding.ToEven);
            SaidasDinheiro = "Saídas R$" + Math.Round(saidasDinheiro, 2, MidpointRounding.ToEven);
            // The cash balance is summed from the whole list rather than from
            // ListaPesquisaDinheiro.
            SaldoDinheiro = "Saldo R$" + Math.Round(list.Where(v => v.MeioPagamento == MeioPagamento.Dinheiro.GetHashCode()).Sum(i => i.Valor),
                                                    2, MidpointRounding.ToEven);

            decimal entradasCartao = 0;
            decimal saidasCartao = 0;

            foreach (var movimento in ListaPesquisaCartao)
            {
                // Card entries and exits are net of the fee: a value of 50 with a fee of 1.5 adds
                // 48.5; for a negative value the fee pushes the exit further down.
                if (movimento.Valor > 0)
                    entradasCartao += movimento.Valor - movimento.TaxaCartaoEmReais;

                if (movimento.Valor < 0)
                    saidasCartao += movimento.Valor - movimento.TaxaCartaoEmReais;

                // Cash rows that share a coupon with a card row are given the same CorTexto as the
                // card row, so mixed-payment coupons stand out in both lists.
                var movimentosDinheiroMesmoCupom = ListaPesquisaDinheiro.Where(i => i.IdCupom == movimento.IdCupom);

                if (movimentosDinheiroMesmoCupom.Any())
                {
                    foreach (var movimentoDinheiro in movimentosDinheiroMesmoCupom)
                    {
                        movimentoDinheiro.CorTexto = "#db4132";
                    }

                    movimento.CorTexto = "#db4132";
                }
            }

            EntradasCartao = "Entradas R$" + Math.Round(entradasCartao, 2, MidpointRounding.ToEven);
            SaidasCartao = "Saídas R$" + Math.Round(saidasCartao, 2, MidpointRounding.ToEven);
            // Unlike EntradasCartao, this balance is gross of card fees and comes from the whole
            // list, including Pix.
            SaldoCartao = "Saldo R$" + Math.Round(list.Where(v => v.MeioPagamento == MeioPagamento.CartaoDebito.GetHashCode()
                                                                  || v.MeioPagamento == MeioPagamento.CartaoCredito.GetHashCode()
                                                                  || v.MeioPagamento == MeioPagamento.CartaoDebitoHelperPos.GetHashCode()
                                                                  || v.MeioPagamento == MeioPagamento.CartaoCreditoHelperPos.GetHashCode()
                                                                  || v.MeioPagamento == MeioPagamento.PixHelper.GetHashCode()).Sum(i => i.Valor),
                                                    2, MidpointRounding.ToEven);
        }

        /// <summary>
        /// Runs the same netting pass twice, first over cash rows and then over card, POS and Pix
        /// rows. The card list is built only after cash rows have been removed from list.
        /// </summary>
        private void FormataListas(List<ViewConferenciaCaixaReport> list, out List<ViewConferenciaCaixaReport> listaPesquisaDinheiro, out List<ViewConferenciaCaixaReport> listaPesquisaCartao)
        {
            var itensExcluidos = new List<ViewConferenciaCaixaReport>();
            var itensRetorno = new List<ViewConferenciaCaixaReport>();
            // Only rows whose MeioPagamento is cash; the rows are shared with list, so changes to
            // Valor are seen through both.
            listaPesquisaDinheiro = list.Where(v => v.MeioPagamento == MeioPagamento.Dinheiro.GetHashCode()).ToList();

            // Rows are only collected during this loop; removing them from the list being
            // enumerated would throw, so removal waits until afterwards.
            foreach (var movimento in listaPesquisaDinheiro)
            {
                //Caso seja uma venda a prazo que foi dado um desconto para clientes ira excluir 2 registro o de dinheiro pago e o desconto (Pq esta vindo antes da <<NON_RECEIVABLE>>) e nao contabilizar
                if (movimento.IdPagamentoVendaPrazo > 0 && movimento.TipoVenda != -1)
                {
                    // Deferred query: it is re-run by Any, foreach and AddRange, which is stable
                    // only because its filter fields are never changed in the loop.
                    var descontoLancado = listaPesquisaDinheiro.Where(i => i.IdPagamentoVendaPrazo == movimento.IdPagamentoVendaPrazo
                         && i.IdLancamento != movimento.IdLancamento
                         && i.Historico.Contains("DESCONTO"));

                    // Discount rows are found by IdPagamentoVendaPrazo alone and are not checked
                    // against the current row's IdPagamentoVendaPrazo/TipoVenda condition.
                    if (descontoLancado.Any())
                    {

                        foreach (var desconto in descontoLancado)
                        {
                            // The flag stays on the row object, so a discount merged once is never
                            // merged again, including on a later call with the same rows.
                            if (desconto.UsouDescontoTelaDetalhamento)
                            {
                                continue;
                            }

                            // Example: a payment of 100 and a discount of -10 flag the discount
                            // and leave the payment at 90. A payment of -5 against a discount of
                            // 10 turns the discount into 5 and queues the payment for removal.
                            if (movimento.Valor >= desconto.Valor)
                            {
                                desconto.UsouDescontoTelaDetalhamento = true;
                                movimento.Valor = movimento.Valor + desconto.Valor;

                            }
                            else
                            {
                                // In this branch the discount is not flagged, so it can still
                                // absorb another payment further on.
                                desconto.Valor = desconto.Valor + movimento.Valor;
                                itensRetorno.Add(movimento);
                            }
                        }


                        // Every matched discount is queued whichever branch ran, so discount rows
                        // never remain in the lists. One row may be queued several times.
                        itensExcluidos.AddRange(descontoLancado);
                    }
                }
            }

            // Duplicates in the queue are harmless, because Remove on a row that is already gone
            // just returns false.
            foreach (var movimento in itensExcluidos)
            {
                listaPesquisaDinheiro.Remove(movimento);
                // Removal from list as well makes later sums in FormataDetalhamento skip these
                // rows.
                list.Remove(movimento);
            }

            foreach (var movimento in itensRetorno)
            {
                listaPesquisaDinheiro.Remove(movimento);
                list.Remove(movimento);
            }

            // Fresh queues so that cash rows already removed are not handled again in the card
            // pass.
            itensExcluidos = new List<ViewConferenciaCaixaReport>();
            itensRetorno = new List<ViewConferenciaCaixaReport>();
            // Card, POS and Pix rows are gathered from list after the cash removals, then get the
            // same discount netting as the cash rows.
            listaPesquisaCartao = list.Where(v => v.MeioPagamento == MeioPagamento.CartaoDebito.GetHashCode() ||
                                                 v.MeioPagamento == MeioPagamento.CartaoCredito.GetHashCode() ||
                                                 v.MeioPagamento == MeioPagamento.CartaoDebitoHelperPos.GetHashCode() ||
                                                 v.MeioPagamento == MeioPagamento.CartaoCreditoHelperPos.GetHashCode() ||
                                                 v.MeioPagamento == MeioPagamento.PixHelper.GetHashCode()).ToList();

            // The same collect-then-remove order as the cash pass applies, so that the enumerated
            // list is not changed mid-loop.
            foreach (var movimento in listaPesquisaCartao)
            {
                //Caso seja uma venda a prazo que foi dado um desconto para clientes ira excluir 2 registro o de dinheiro pago e o desconto (Pq esta vindo antes da <<NON_RECEIVABLE>>) e nao contabilizar
                if (movimento.IdPagamentoVendaPrazo > 0 && movimento.TipoVenda != -1)
                {
                    // Deferred query as in the cash pass; its filter fields stay unchanged inside
                    // the loop, so each evaluation returns the same rows.
                    var descontoLancado = listaPesquisaCartao.Where(i => i.IdPagamentoVendaPrazo == movimento.IdPagamentoVendaPrazo
                         && i.IdLancamento != movimento.IdLancamento
                         && i.Historico.Contains("DESCONTO"));

                    if (descontoLancado.Any())
                    {

                        foreach (var desconto in descontoLancado)
                        {
                            if (desconto.UsouDescontoTelaDetalhamento)
                            {
                                continue;
                            }

                            // Same netting rule as for cash: the payment absorbs the discount when
                            // it is at least as large; otherwise the discount absorbs the payment,
                            // which is then dropped.
                            if (movimento.Valor >= desconto.Valor)
                            {
                                desconto.UsouDescontoTelaDetalhamento = true;
                                movimento.Valor = movimento.Valor + desconto.Valor;
                            }
                            else
                            {
                                desconto.Valor = desconto.Valor + movimento.Valor;
                                itensRetorno.Add(movimento);
                            }
                        }

                        // All matched discounts are queued for removal, whichever branch ran.
                        itensExcluidos.AddRange(descontoLancado);
                    }
                }
            }

            // Discount rows are removed first, then queued payment rows, from both the card list
            // and list.
            foreach (var movimento in itensExcluidos)
            {
                listaPesquisaCartao.Remove(movimento);
                list.Remove(movimento);
            }

            foreach (var movimento in itensRetorno)
            {
                listaPesquisaCartao.Remove(movimento);
                list.Remove(movimento);
            }
        }
        #endregion

    }
}
