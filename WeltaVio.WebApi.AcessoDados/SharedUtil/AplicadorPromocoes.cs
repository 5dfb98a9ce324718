/*
 * Works out the discounts on the items of a sale receipt (ItemCupomFiscal) from two sources: the
 * customer's programme and the product promotions. The customer programme can be a price band by
 * past spending, cashback, promotions by product or product type, or a fixed percentage. Product
 * promotions are matched by product, type, category, sale channel and quantity.
 * AvaliarTodasPromocoes is the entry point; it runs AvaliaPromocaoPlanoFidelidade when the
 * customer has a programme, and AvaliarDescontoComumTipoVenda item by item otherwise, or when no
 * customer discount took effect. Data access and UI prompts arrive as delegates, and results go
 * back through two event handlers. The customer-discount text fields are written during evaluation
 * and read later by AtualizaItemDaGridComPromocao and AplicarDescontoDoCliente, so evaluation must
 * run before AplicarDescontoDoCliente.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
using WeltaVio.WebApi.AcessoDados.SharedUtil.CustomEventArgs;

namespace WeltaVio.WebApi.AcessoDados.SharedUtil
{
    /// <summary>
    /// Holds the customer-discount texts between calls, so one instance should serve a whole sale:
    /// the evaluation methods write them and AplicarDescontoDoCliente reads them back.
    /// </summary>
    public class AplicadorPromocoes
    {
        /// <summary>
        /// Receives the customer-discount label and the "total with discount" label each time
        /// SendEvent runs; it may stay unassigned, because the invocation is null-conditional.
        /// </summary>
        public EventHandler<EventArgsDescricaoPromoCliente> HandlerAtualizaDescricaoPromoCliente;
        /// <summary>
        /// Holds the customer-discount text: "0" when there is none, "N%" for band or
        /// fixed-percentage programmes, "Cashback - " plus a currency amount, or "Desconto no
        /// produto". AplicarDescontoDoCliente chooses its branch by which of these forms the text
        /// has.
        /// </summary>
        private string _descontoCliente;
        /// <summary>
        /// Holds "Total com desc." followed by a currency amount, or an empty string; it is only
        /// sent with the events and never parsed.
        /// </summary>
        private string _totalComDescontoCliente;
        /// <summary>
        /// Receives the whole item list after item prices or promotion labels change, so the grid
        /// can redraw.
        /// </summary>
        public EventHandler<EventArgsUpdateGridItemCupom> HandlerUpdateGridItemCupom;
        /// <summary>
        /// Publishes the two given texts to HandlerAtualizaDescricaoPromoCliente; callers pass the
        /// fields, so a listener sees the latest pair.
        /// </summary>
        private void SendEvent(string descontoCliente, string totalComDescontoCliente)
        {
            HandlerAtualizaDescricaoPromoCliente?.Invoke(this,
                   new EventArgsDescricaoPromoCliente(descontoCliente, totalComDescontoCliente));
        }
        /// <summary>
        /// Passes the item list itself (not a copy) to HandlerUpdateGridItemCupom when a listener
        /// is attached.
        /// </summary>
        private void SendEventGrid(List<ItemCupomFiscal> itens)
        {
          
            HandlerUpdateGridItemCupom?.Invoke(this,
                   new EventArgsUpdateGridItemCupom(itens));
          
        }

        /// <summary>
        /// Folds sale types into the three channels the promotion rules know. Counter-style types
        /// (Entrega, Symplus, self checkout and the rest) become Balcão, E_Commerce becomes
        /// Delivery, and any other value, such as Televendas, is returned unchanged. The mapping is
        /// idempotent, so the public methods can each call it again on an already mapped value.
        /// </summary>
        private TipoVendaEnum GetTipoVenda(TipoVendaEnum tipoVenda)
        {
            switch (tipoVenda)
            {
                case TipoVendaEnum.Balcão:
                case TipoVendaEnum.Entrega:
                case TipoVendaEnum.Symplus:
                case TipoVendaEnum.Super_Vendedor_Comissão:
                case TipoVendaEnum.SelfCheckout:
                case TipoVendaEnum.SelfCheckoutMobile:

                    return TipoVendaEnum.Balcão;
                case TipoVendaEnum.Delivery:
                case TipoVendaEnum.E_Commerce:

                    return TipoVendaEnum.Delivery;
                default:
                    return tipoVenda;
            }
        }
        /// <summary>
        /// Runs the full evaluation for one sale. Without a customer programme, it applies product
        /// promotions to the non-cancelled items, resets the customer texts to "0" and empty, and
        /// refreshes totals. With a programme, it hands everything to
        /// AvaliaPromocaoPlanoFidelidade. There, the full list is passed on, cancelled items
        /// included, and that method does its own fallback.
        /// </summary>
        public void AvaliarTodasPromocoes(Funcionario usuario, 
                                          Cliente cliente, 
                                          Empresa empresaCliente, 
                                          List<ItemCupomFiscal> itens, 
                                          TipoVendaEnum tipoVenda, 
                                          Func<Produto, List<Promocao>> getPromocoesPorTipoDoProduto, 
                                          Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada,
                                          Action atualizaValoresProdutos, 
                                          Action<List<ItemCupomFiscal>> setProdutoItemCupomIfNull, 
                                          Func<Cliente, List<ViewTodasVendasClienteSoftware>> getVendasPeriodoPromocaoCliente,
                                          Func<Cliente, List<ItemCashback>> getItensCashbackAtuais, 
                                          Func<List<int>, List<ViewPromocoesSoftware>> getPromocoesFidelidadePorProduto, 
                                          Func<List<ViewPromocoesSoftware>> getPromocoesFidelidadePorTipoProduto, 
                                          Func<Produto, bool> pedeConfirmacaoAplicarDescontoPorProdutoDoCliente, 
                                          Action<string> showUserMessage, 
                                          List<DescontoMaximo> listaDescontosMaximos, bool selecionouVendaParaTroca, bool fromTerminal, string aplicouDescontoSobrePromocao = null)
        {
            // Mapped here once more so the branch checks and delegates below see Balcão, Delivery
            // or an unmapped type.
            tipoVenda = GetTipoVenda(tipoVenda);

            // A customer without PromocaoClienteFk is treated like a missing customer: only
            // product promotions apply.
            if (cliente == null || cliente.PromocaoClienteFk == null)
            {
                if (itens != null && itens.Any())
                {
                    // Items whose Cancelado flag is anything other than "N" are left out of the
                    // promotion pass.
                    var itensSemCancelados = itens.Where(n => n.Cancelado == "N").ToList();
                    setProdutoItemCupomIfNull(itensSemCancelados);
                    AvaliarDescontoComumTipoVenda(usuario, 
                                                  cliente, 
                                                  empresaCliente, 
                                                  itensSemCancelados, 
                                                  tipoVenda, 
                                                  getPromocoesPorTipoDoProduto,
                                                  getItensComPromocaoQtdeLimitadaAplicada, 
                                                  atualizaValoresProdutos, 
                                                  listaDescontosMaximos, 
                                                  selecionouVendaParaTroca, aplicouDescontoSobrePromocao);
                }

                // Resets the customer texts after the product pass. AtualizaItemDaGridComPromocao,
                // called inside that pass, therefore reads whatever _descontoCliente held before
                // this call.
                _descontoCliente = "0";
                _totalComDescontoCliente = "";
                SendEvent(_descontoCliente, _totalComDescontoCliente);
                if (itens != null)
                    atualizaValoresProdutos();
            }
            else
            {
                // All items go to the programme evaluation, cancelled ones included; promotions
                // and totals there are computed over the full list.
                AvaliaPromocaoPlanoFidelidade(usuario, cliente, empresaCliente, itens, listaDescontosMaximos, tipoVenda, 
                                             getVendasPeriodoPromocaoCliente, 
                                             getItensCashbackAtuais, 
                                             getPromocoesPorTipoDoProduto, 
                                             getItensComPromocaoQtdeLimitadaAplicada, 
                                             getPromocoesFidelidadePorProduto, 
                                             getPromocoesFidelidadePorTipoProduto, 
                                             pedeConfirmacaoAplicarDescontoPorProdutoDoCliente, 
                                             showUserMessage, 
                                             atualizaValoresProdutos, selecionouVendaParaTroca, fromTerminal,aplicouDescontoSobrePromocao);
            }

        }
        //Avalia os dados do cliente e sua forma de desconto
        public void AvaliaPromocaoPlanoFidelidade(Funcionario usuario,
                                                  Cliente cliente,
                                                  Empresa empresaCliente,
                                                  List<ItemCupomFiscal> itens, 
                                                  List<DescontoMaximo> listaDescontosMaximos,
                                                  TipoVendaEnum tipoVenda,
                                                  Func<Cliente, List<ViewTodasVendasClienteSoftware>> getVendasPeriodoPromocaoCliente, 
                                                  Func<Cliente, List<ItemCashback>> getItensCashbackAtuais,
                                                  Func<Produto, List<Promocao>> getPromocoesPorTipoDoProduto, 
                                                  Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada, 
                                                  Func<List<int>, List<ViewPromocoesSoftware>> getPromocoesFidelidadePorProduto, 
                                                  Func<List<ViewPromocoesSoftware>> getPromocoesFidelidadePorTipoProduto, 
                                                  Func<Produto, bool> pedeConfirmacaoAplicarDescontoPorProdutoDoCliente,
                                                  Action<string> showUserMessage, Action atualizaValoresProdutos, bool selecionouVendaParaTroca, bool fromTerminal, string aplicouDescontoSobrePromocao = null)
        {
            // Promotion logic below compares against Balcão, Delivery and Televendas, which is why
            // the type is mapped first.
            tipoVenda = GetTipoVenda(tipoVenda);

            // Set by each programme branch; when it ends false, the method falls back to product
            // promotions and resets the customer texts.
            bool promoAplicada = false;
            PromocaoCliente promocaoCliente = cliente.PromocaoClienteFk;

            // A discount already placed over a promotion ("S"), or any item carrying an
            // authorization number, stops the evaluation at once. No event is sent and the
            // product-promotion fallback does not run.
            if (aplicouDescontoSobrePromocao == "S" || (itens != null && itens.Any(i => !string.IsNullOrEmpty(i.NumeroAutorizacao))))
                return;
            // Band programme: the customer's spending total picks a percentage from the bands. It
            // only runs when at least one band exists; with no bands it drops through to the final
            // else as a fixed-percentage programme.
            if (promocaoCliente.FormaDesconto == FormaDescontoEnum.Fidelidade && promocaoCliente.FaixasPromocaoCliente.Any())
            {
                // The delegate returns the customer's sales for the promotion period; their Valor
                // amounts are summed.
                List<ViewTodasVendasClienteSoftware> todasVendas = getVendasPeriodoPromocaoCliente(cliente);
                decimal somaVendasUltimoPeriodo =
                    todasVendas.Sum(v => v.Valor);

                // A zero total is raised to 0.01, so a first band whose ValorInicial is 0.01 still
                // matches a customer with no purchases.
                if (somaVendasUltimoPeriodo == 0)
                    somaVendasUltimoPeriodo += 0.01M;

                // contador counts iterations over the bands, which are ordered by ValorFinal, so
                // when it equals the band count the loop is at the band with the highest
                // ValorFinal.
                int contador = 1;
                decimal porcem = 0;
                // Picks the first band that contains the total, inclusive at both ends. A total
                // above every band takes the top band's rate. For example, with bands 0.01–500 at
                // 5% and 500.01–1000 at 10%, a total of 1500 gets 10%. A total that falls in a gap
                // between bands gets 0%.
                foreach (FaixaPromocaoCliente fpc in promocaoCliente.FaixasPromocaoCliente.OrderBy(f => f.ValorFinal))
                {
                    if (somaVendasUltimoPeriodo >= fpc.ValorInicial && somaVendasUltimoPeriodo <= fpc.ValorFinal)
                    {
                        _descontoCliente = $"{Math.Round(fpc.Percentual, 2, MidpointRounding.ToEven)}%";
                        porcem = fpc.Percentual;
                        SendEvent(_descontoCliente, _totalComDescontoCliente);
                        break;
                    }

                    // Only on the last band: a total beyond its ValorFinal still gets that band's
                    // rate.
                    if (contador == promocaoCliente.FaixasPromocaoCliente.Count)
                    {
                        if (somaVendasUltimoPeriodo > fpc.ValorFinal)
                        {
                            _descontoCliente = $"{Math.Round(fpc.Percentual, 2, MidpointRounding.ToEven)}%";
                            SendEvent(_descontoCliente, _totalComDescontoCliente);
                            porcem = fpc.Percentual;
                        }
                    }
                    contador++;
                }
                // Preview total for the label only: item prices are not changed here.
                decimal total = 0;

                if (itens != null)
                {
                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                    {
                        // Each unit price is reduced by the band rate and rounded to cents before
                        // it is multiplied by the quantity. For example, 10.99 at 5% gives
                        // 10.4405, rounded to 10.44, and a quantity of 2 adds 20.88.
                        total +=
                            Math.Round(
                                       itemCupomFiscal.PrecoComDesconto -
                                       itemCupomFiscal.PrecoComDesconto * porcem / 100, 2, MidpointRounding.ToEven) * itemCupomFiscal.Quantidade;
                        
                        // Clears the manual-discount flag on every item, so later grid updates no
                        // longer treat these items as manually discounted.
                        itemCupomFiscal.AplicouDesconto = false; 

                    }
                    _totalComDescontoCliente = "Total com desc." +
                                               total.ToString("C");
                    SendEvent(_descontoCliente, _totalComDescontoCliente);
                }
                // A matched band with 0% counts as not applied, which triggers the
                // product-promotion fallback.
                promoAplicada = porcem > 0;
            }
            else if (promocaoCliente.FormaDesconto == FormaDescontoEnum.Cashback)
            {
                // Cashback programme: the customer's open cashback entries are summed by their
                // Restante balance.
                List<ItemCashback> itensCashback = getItensCashbackAtuais(cliente);
                decimal totalCashback = itensCashback.Sum(v => v.Restante);

                // The cashback label is only sent when there is a positive balance; otherwise
                // _descontoCliente keeps its earlier value.
                if (totalCashback > 0)
                {
                    _descontoCliente = "Cashback - " + Math.Round(totalCashback, 2, MidpointRounding.ToEven).ToString("C");
                    SendEvent(_descontoCliente, _totalComDescontoCliente);
                }

                // Items total at current discounted prices; it stays 0 when the list is null.
                decimal somaItens = 0;
                if (itens != null)
                    somaItens = itens.Sum(i => i.PrecoComDesconto * i.Quantidade);

                decimal somaCashbackUsado = 0;
                decimal total = 0;
                // With more cashback than the items cost, entries are consumed in list order until
                // the items total is covered. For example, entries 20 and 50 against items of 60
                // use 20, then 40 of the second entry: 60 in all. Otherwise every entry is used in
                // full.
                if (totalCashback > somaItens)
                {
                    foreach (ItemCashback itemCashback in itensCashback)
                    {
                        // somaItens is reduced as entries are taken, so it tracks the part of the
                        // items total still to cover.
                        if (somaItens > itemCashback.Restante)
                        {
                            somaCashbackUsado += itemCashback.Restante;
                            somaItens -= itemCashback.Restante;
                        }
                        else
                        {
                            somaCashbackUsado += somaItens;
                            break;
                        }

                    }
                }
                else
                {
                    // The balance does not exceed the items total, so all of it is used.
                    foreach (ItemCashback itemCashback in itensCashback)
                    {
                        somaCashbackUsado += itemCashback.Restante;
                    }
                }

                // Spreads the used cashback over the items in order, for the label only. Items
                // fully covered add nothing to the total. The first item whose line total exceeds
                // the remainder gets a lower unit price, and later items count at full price. For
                // example, items of 30 and 50 with 40 used give 0, then 40.
                if (itens != null)
                {
                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                    {
                        // A line total equal to the remainder counts as fully covered.
                        if (itemCupomFiscal.PrecoComDesconto * itemCupomFiscal.Quantidade > somaCashbackUsado)
                        {
                            decimal novoPreco = Math.Round(itemCupomFiscal.PrecoComDesconto - (somaCashbackUsado / itemCupomFiscal.Quantidade), 2, MidpointRounding.ToEven);
                            total += novoPreco * itemCupomFiscal.Quantidade;
                            somaCashbackUsado = 0;
                        }
                        else
                        {
                            somaCashbackUsado -= itemCupomFiscal.PrecoComDesconto * itemCupomFiscal.Quantidade;
                        }

                        itemCupomFiscal.AplicouDesconto = false;
                    }

                    // If cashback covers every item, the total stays 0 and no "total with
                    // discount" label is sent.
                    if (total > 0)
                    {
                        _totalComDescontoCliente = "Total com desc." +
                            total.ToString("C");
                        SendEvent(_descontoCliente, _totalComDescontoCliente);
                    }
                }
                // Counts as applied whenever the customer has any cashback entry, even one with
                // zero balance, so the fallback is skipped in that case.
                promoAplicada = itensCashback != null && itensCashback.Any();
            }
            else if (promocaoCliente.FormaDesconto == FormaDescontoEnum.ProdutoCategoriaTipo)
            {
                // Product or type programme: with no items, promoAplicada stays false and the
                // method falls back.
                if (itens != null && itens.Any())
                {
                    List<int> produtos = new List<int>();
                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                    {
                        produtos.Add(itemCupomFiscal.ProdutoId);
                    }

                    // The product IDs of all items are passed to fetch the customer promotions for
                    // those products. The per-type promotions are fetched with no filter.
                    var promocoesPorProduto = getPromocoesFidelidadePorProduto(produtos);
                    var promocoesPorTipoProduto = getPromocoesFidelidadePorTipoProduto();

                    

                    // The already mapped sale type is compared as an int, because the view stores
                    // TipoPromocao as an int.
                    int tipo = (int)tipoVenda;

                    // Per-product promotions take precedence: the per-type list is only used when
                    // none exist for these products.
                    if (promocoesPorProduto.Any())
                    {
                        bool promoSelecionada = false;

                        // A promotion applies when today falls within its start and end dates
                        // (compared with the current time) and its channel rule fits the sale
                        // type. The four channels are any sale, Delivery or E-commerce,
                        // Televendas, and counter sales other than Televendas and Delivery.
                        foreach (ViewPromocoesSoftware promo in promocoesPorProduto)
                        {
                            if (promo.DataInicio <= DateTime.Now && promo.DataFim >= DateTime.Now)
                            {
                                if (promo.TipoPromocao == (int)TipoPromocaoEnum.ParaQualquerAtendimento ||
                                    (promo.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                                     (tipo == (int)TipoVendaEnum.Delivery || tipo == (int)TipoVendaEnum.E_Commerce)) ||
                                    (promo.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                                     tipo == (int)TipoVendaEnum.Televendas) ||
                                    (promo.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaAtendimento &&
                                     tipo != (int)TipoVendaEnum.Televendas && tipo != (int)TipoVendaEnum.Delivery))
                                {

                                    decimal porcDesconto = 0;
                                    decimal descProm = 0;
                                    // Targets the first item with the promotion's product. A
                                    // product repeated on several lines only updates its first
                                    // line.
                                    ItemCupomFiscal item = itens.First(i => i.ProdutoId == promo.IdProduto);

                                    // An item with a manual discount keeps it unless the user
                                    // confirms the replacement. On a terminal no prompt is shown,
                                    // so the promotion is skipped for that item.
                                    if (item.AplicouDesconto)
                                    {
                                        bool pedeConfirmacao = false;
                                        if (!fromTerminal)
                                        {
                                             pedeConfirmacao = 
                                                         pedeConfirmacaoAplicarDescontoPorProdutoDoCliente(item.ProdutoFkParaTelaVenda);
                                        }

                                        if (pedeConfirmacao)
                                        {
                                            // Once confirmed, the rounding differences on every
                                            // item are cleared; ToList copies only the list, so
                                            // the item objects themselves are changed.
                                            itens.ToList().ForEach(i => i.DiferencaF3 = 0M);
                                            itens.ToList().ForEach(i => i.DiferencaF4 = 0M);
                                        }
                                        else
                                            continue;
                                    }

                                    // A quantity of 0 matches any item quantity; otherwise the
                                    // item quantity must be exactly the promotion quantity. With
                                    // no match, the item is reset below to no discount.
                                    if ((promo.Quantidade > 0 &&
                                         item.Quantidade == promo.Quantidade) ||
                                        promo.Quantidade == 0)
                                    {
                                        porcDesconto = promo.PorcDesconto;
                                        descProm =
                                            item.Preco *
                                            (porcDesconto / 100);
                                    }

                                    if (porcDesconto > 0)
                                    {
                                        porcDesconto = Math.Round(porcDesconto, 2, MidpointRounding.ToEven);
                                        descProm = Math.Round(descProm, 2, MidpointRounding.ToEven);
                                        promoSelecionada = true;
                                    }

                                    // The percentual.png icon marks a product promotion set
                                    // earlier by AtualizaItemDaGridComPromocao; the user is told
                                    // the customer promotion replaces it.
                                    if (item.PromocaoImageSource ==
                                           "pack://application:,,,/WeltaVio.Sistema;component/Images/percentual.png"
                                           && descProm > 0)

                                    {                                        
                                        showUserMessage($"Será aplicada ao produto a promoção de cliente ({porcDesconto}%) existente pois esta possui prioridade");
                                    }

                                    // The discount is taken from the list price Preco, not from
                                    // the current discounted price, so it replaces any earlier
                                    // promotion instead of stacking on it.
                                    item.PromocaoGrid = descProm > 0 ? "PROMOÇÃO" : "";

                                    if (descProm > 0)
                                        item.PromocaoImageSource =
                                            "pack://application:,,,/WeltaVio.Sistema;component/Images/programa-cliente.png";
                                    else
                                    {
                                        item.PromocaoImageSource =
                                            "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                                    }

                                    item.Desconto = porcDesconto;
                                    // Writes the new price directly and clears the manual flag;
                                    // the grid refresh happens once after the loop.
                                    item.PrecoComDesconto = item.Preco - descProm;
                                    item.AplicouDesconto = false;

                                }

                            }

                        }

                        // The grid event, label and totals refresh only fire when at least one
                        // item got a positive discount.
                        if (promoSelecionada)
                        {
                            SendEventGrid(itens);
                            _descontoCliente = "Desconto no produto";
                            SendEvent(_descontoCliente, _totalComDescontoCliente);
                            atualizaValoresProdutos();
                        }


                        // Without a positive discount on any item, the method falls back to
                        // product promotions below.
                        promoAplicada = promoSelecionada;
                    }

                    else
                    {
                        bool promoSelecionada = false;

                        // Per-type promotions are tried in list order against every item, so a
                        // later matching promotion overwrites an earlier one on the same item.
                        foreach (ViewPromocoesSoftware promocaoProduto in promocoesPorTipoProduto)
                        {
                            if (promocaoProduto.DataInicio <= DateTime.Now && promocaoProduto.DataFim >= DateTime.Now)
                            {
                                if (promocaoProduto.TipoPromocao == (int)TipoPromocaoEnum.ParaQualquerAtendimento ||
                                    (promocaoProduto.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                                     (tipo == (int)TipoVendaEnum.Delivery || tipo == (int)TipoVendaEnum.E_Commerce)) ||
                                    (promocaoProduto.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                                     tipo == (int)TipoVendaEnum.Televendas) ||
                                    (promocaoProduto.TipoPromocao == (int)TipoPromocaoEnum.ApenasParaAtendimento &&
                                     tipo != (int)TipoVendaEnum.Televendas && tipo != (int)TipoVendaEnum.Delivery))
                                {

                                    decimal porcDesconto = 0;
                                    decimal descProm = 0;

                                    // Each item starts from zero, so an item that matches the type
                                    // but not the quantity is reset to full price with no label.
                                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                                    {
                                        porcDesconto = descProm = 0;
                                        // Same manual-discount rule as the per-product path, but a
                                        // confirmation here does not clear the rounding
                                        // differences.
                                        if (itemCupomFiscal.AplicouDesconto)
                                        {
                                            bool pedeConfirmacao = false;

                                            if (!fromTerminal)
                                            {            
                                                pedeConfirmacao =
                                               pedeConfirmacaoAplicarDescontoPorProdutoDoCliente(itemCupomFiscal.ProdutoFkParaTelaVenda);
                                            }

                                            if (!pedeConfirmacao)
                                                continue;
                                        }

                                        // The type must match, and an IdCategoria of 0 accepts any
                                        // category. ProdutoFkParaTelaVenda, its TipoProdutoFk and
                                        // its CategoriaFk must be loaded, or the comparison
                                        // throws.
                                        if (promocaoProduto.IdTipoProduto ==
                                            itemCupomFiscal.ProdutoFkParaTelaVenda.TipoProdutoFk.Id &&
                                            (promocaoProduto.IdCategoria == 0 || promocaoProduto.IdCategoria ==
                                             itemCupomFiscal.ProdutoFkParaTelaVenda.CategoriaFk.Id))
                                        {
                                            // Quantity rule as in the per-product path: 0 matches
                                            // any quantity, otherwise the quantities must be
                                            // equal.
                                            if ((promocaoProduto.Quantidade > 0 &&
                                         itemCupomFiscal.Quantidade == promocaoProduto.Quantidade) ||
                                        promocaoProduto.Quantidade == 0)
                                            {
                                                porcDesconto = promocaoProduto.PorcDesconto;
                                                descProm =
                                                    itemCupomFiscal.Preco *
                                                    (porcDesconto / 100);
                                            }

                                            if (porcDesconto > 0)
                                            {
                                                porcDesconto = Math.Round(porcDesconto, 2, MidpointRounding.ToEven);
                                                descProm = Math.Round(descProm, 2, MidpointRounding.ToEven);
                                                promoSelecionada = true;
                                            }

                                            itemCupomFiscal.PromocaoGrid = descProm > 0 ? "PROMOÇÃO" : "";
                                            if (descProm > 0)
                                                itemCupomFiscal.PromocaoImageSource =
                                                    "pack://application:,,,/WeltaVio.Sistema;component/Images/programa-cliente.png";
                                            else
                                            {
                                                itemCupomFiscal.PromocaoImageSource =
                                                    "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                                            }

                                            itemCupomFiscal.Desconto = porcDesconto;
                                            // Unlike the per-product path, AplicouDesconto is left
                                            // as it was.
                                            itemCupomFiscal.PrecoComDesconto = itemCupomFiscal.Preco - descProm;
                                        }
                                    }

                                }

                            }
                        }

                        // Same refresh rule as the per-product path.
                        if (promoSelecionada)
                        {
                            SendEventGrid(itens);
                            _descontoCliente = "Desconto no produto";
                            SendEvent(_descontoCliente, _totalComDescontoCliente);
                            atualizaValoresProdutos();
                        }
                        promoAplicada = promoSelecionada;
                    }
                }
            }
            else
            {
                // Fixed-percentage programme (any other FormaDesconto): it applies when no minimum
                // is set or the items total reaches it. For example, a minimum of 100 with items
                // of 80 skips it and triggers the fallback.
                decimal somaItens = 0;
                if (itens != null)
                    somaItens = itens.Sum(i => i.PrecoComDesconto * i.Quantidade);

                // A negative ValorMinimoDaVenda satisfies neither side, so the programme never
                // applies.
                if ((promocaoCliente.ValorMinimoDaVenda > 0 &&
                     somaItens >= promocaoCliente.ValorMinimoDaVenda) ||
                    promocaoCliente.ValorMinimoDaVenda == 0)
                {
                    _descontoCliente =
                        $"{Math.Round(promocaoCliente.PercentualFixo, 2, MidpointRounding.ToEven)}%";
                    SendEvent(_descontoCliente, _totalComDescontoCliente);
                    promoAplicada = promocaoCliente.PercentualFixo > 0;
                }

                // The total preview uses the same per-unit rounding as the band branch.
                decimal porcentagem = promocaoCliente.PercentualFixo;
                if (itens != null && promoAplicada)
                {
                    decimal total = 0;
                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                    {
                        decimal novoPreco = Math.Round(
                                                       itemCupomFiscal.PrecoComDesconto -
                                                       itemCupomFiscal.PrecoComDesconto * porcentagem / 100,
                                                       2, MidpointRounding.ToEven);
                        total += novoPreco * itemCupomFiscal.Quantidade;
                    }

                    if (total > 0)
                    {
                        _totalComDescontoCliente = "Total com desc." +
                                                   total.ToString("C");
                        SendEvent(_descontoCliente, _totalComDescontoCliente);
                    }
                }
            }

            // Fallback: product promotions are applied and the customer texts are reset to "0" and
            // empty. This replaces any label a programme branch sent but did not count as applied.
            if (!promoAplicada)
            {
                if (itens != null)
                {
                    AvaliarDescontoComumTipoVenda(usuario,
                                                  cliente,
                                                  empresaCliente, 
                                                  itens, 
                                                  tipoVenda, 
                                                  getPromocoesPorTipoDoProduto, 
                                                  getItensComPromocaoQtdeLimitadaAplicada, 
                                                  atualizaValoresProdutos, 
                                                  listaDescontosMaximos, 
                                                  selecionouVendaParaTroca, aplicouDescontoSobrePromocao);
                }
                // Runs even when itens is null, so the listener always gets the reset texts.
                _descontoCliente = "0";
                _totalComDescontoCliente = "";
                SendEvent(_descontoCliente, _totalComDescontoCliente);
                    if (itens != null)
                        atualizaValoresProdutos();
            }
        }
        /// <summary>
        /// Applies product promotions to each item independently. AtualizaDescontoPromocao computes
        /// the rate and amount for the item, then AtualizaItemDaGridComPromocao writes them to the
        /// item or clears them.
        /// </summary>
        public void AvaliarDescontoComumTipoVenda(Funcionario usuario,
                                                  Cliente cliente, 
                                                  Empresa empresaCliente, 
                                                  List<ItemCupomFiscal> itensCupom, 
                                                  TipoVendaEnum tipoVenda,
                                                  Func<Produto, List<Promocao>> getPromocoesPorTipoDoProduto,
            Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada,
            Action atualizaValoresProdutos, List<DescontoMaximo> listaDescontosMaximos, 
                                                  bool selecionouVendaParaTroca, string aplicouDescontoSobrePromocao = null)
        {
            tipoVenda = GetTipoVenda(tipoVenda);

            // A null list does nothing; an empty list leaves the loop without raising any event.
            if (itensCupom == null)
                return;

            // The rate and amount restart at zero for each item, because AtualizaDescontoPromocao
            // only raises them when a promotion beats the current values.
            foreach (ItemCupomFiscal item in itensCupom)
            {
                decimal descProm = 0;
                decimal porcProm = 0;

                Produto prod = item.ProdutoFkParaTelaVenda;

                // The item's ProdutoFkParaTelaVenda is used for promotion lookup, and must carry
                // Promocoes, DadosProdutos and TipoProdutoFk.
                AtualizaDescontoPromocao(
                                         usuario, 
                                         cliente, 
                                         empresaCliente, 
                                         item, 
                                         prod, 
                                         tipoVenda, 
                                         getPromocoesPorTipoDoProduto, 
                                         getItensComPromocaoQtdeLimitadaAplicada, 
                                         listaDescontosMaximos, 
                                         ref porcProm, 
                                         ref descProm);

                // Each item's update can refresh totals and fire the grid event, so a list of n
                // items can raise up to n grid events.
                AtualizaItemDaGridComPromocao(itensCupom, tipoVenda, item, atualizaValoresProdutos, selecionouVendaParaTroca, descProm, porcProm);
            }
        }
        /// <summary>
        /// Returns a discount rate (porcProm) and amount per unit (descProm) for one item through
        /// the ref parameters. A customer DescontoVendas rate wins outright. Otherwise the type or
        /// category promotion is tried, then the product's own promotions for the user's store, and
        /// the result is capped by the maximum-discount rules.
        /// </summary>
        public void AtualizaDescontoPromocao(Funcionario usuario,
            Cliente cliente, Empresa empresaCliente, ItemCupomFiscal itemCupomFiscal, Produto prod, TipoVendaEnum tipoVenda, Func<Produto, List<Promocao>> getPromocoesPorTipo, Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada, List<DescontoMaximo> listaDescontosMaximos,
            ref decimal porcProm, ref decimal descProm)
        {
            tipoVenda = GetTipoVenda(tipoVenda);

            // The customer's sales discount takes precedence and bypasses every promotion and cap;
            // only the final rounding applies.
            if (cliente != null && cliente.DescontoVendas > 0)
            {
                porcProm = cliente.DescontoVendas;
                descProm = itemCupomFiscal.Preco * (porcProm / 100);
            }

            else
            {
                bool promocaoAplicada = false;

                decimal descMaxPermitido = 0;

                // The delegate returns the promotions that are candidates for the product's type;
                // they are filtered further in SelecionaPromocaoDoTipoDeVendaSelecionado.
                var promocoes = getPromocoesPorTipo(prod);

                // The selection uses the item's quantity, so quantity-specific type promotions
                // only match exact quantities.
                Promocao prom = SelecionaPromocaoDoTipoDeVendaSelecionado(promocoes, getItensComPromocaoQtdeLimitadaAplicada, itemCupomFiscal, prod, itemCupomFiscal.Quantidade, tipoVenda);

                bool pegouPromocaoComQuantidadeEspecifica = false;

                if (prom != null)
                {
                    // DadosProdutos must contain an entry for the user's store, or First throws.
                    decimal descMaxDados = GetDescontoMaximoDadosProduto(usuario, prod);

                    // The cap is the registered maximum for this promotion type and quantity. It
                    // is lowered to the product's own maximum when that one is positive and
                    // smaller. For example, a registered 30% and a product maximum of 20% give a
                    // cap of 20%.
                    descMaxPermitido = GetDescontoMaximoCadastradoPorTipoEQuantidade(listaDescontosMaximos, prom.TipoPromocao, prom.Quantidade, prom.EmpresaFk);
                    if (descMaxPermitido > descMaxDados && descMaxDados > 0)
                        descMaxPermitido = descMaxDados;

                    // Type promotions apply only when they have no company; company-specific ones
                    // are considered only for Televendas below.
                    if (prom.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento ||
                        (prom.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                         tipoVenda == TipoVendaEnum.Balcão))
                    {
                        // IsPromocaoVigente may write promotion-limit data onto the item even when
                        // the promotion is not applied afterwards.
                        if (IsPromocaoVigente(prom, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (prom.EmpresaFk == null)
                            {

                                SetValores(itemCupomFiscal, prom, ref descProm, ref porcProm);

                                promocaoAplicada = descProm > 0;
                            }
                    }

                    else if (prom.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                             tipoVenda == TipoVendaEnum.Delivery)
                    {
                        if (IsPromocaoVigente(prom, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (prom.EmpresaFk == null)
                            {

                                SetValores(itemCupomFiscal, prom, ref descProm, ref porcProm);

                                promocaoAplicada = descProm > 0;
                            }
                    }

                    else if (prom.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                             tipoVenda == TipoVendaEnum.Televendas)
                    {
                        // Aqui tem que avaliar a empresa do cliente com a pro desse
                        if ((prom.EmpresaFk != null &&
                             empresaCliente != null &&
                             prom.EmpresaFk.Id == empresaCliente.Id) ||
                            (prom.EmpresaFk == null &&
                            empresaCliente != null))
                            if (IsPromocaoVigente(prom, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            {
                                // For Televendas, a promotion applies when the customer's company
                                // matches it or it has no company, and a customer company is
                                // required in both cases.
                                SetValores(itemCupomFiscal, prom, ref descProm, ref porcProm);

                                promocaoAplicada = descProm > 0;
                            }
                    }
                }
                // Marks whether a product promotion tied to an exact quantity (above 1) has been
                // taken; after that, later product promotions are skipped.
                pegouPromocaoComQuantidadeEspecifica = false;

                // Product promotions are filtered to the user's store and exclude
                // customer-programme ones; usuario.DrogariaFk and prod.Promocoes must be loaded.
                var promosDoProdutoAdmin = prod.Promocoes.Where(p => p.DrogariaId == usuario.DrogariaFk.Id && !p.PromoCliente);
                if (promosDoProdutoAdmin.Any())
                {
                    foreach (Promocao promo in promosDoProdutoAdmin)
                    {
                        // The cap is recomputed for every product promotion before any other
                        // check, so the cap used after the loop belongs to the last one iterated.
                        descMaxPermitido = GetDescontoMaximoCadastradoPorTipoEQuantidade(listaDescontosMaximos, promo.TipoPromocao, promo.Quantidade, promo.EmpresaFk);
                        if (descMaxPermitido > GetDescontoMaximoDadosProduto(usuario, prod) && GetDescontoMaximoDadosProduto(usuario, prod) > 0)
                            descMaxPermitido = GetDescontoMaximoDadosProduto(usuario, prod);


                        string mensagem =
                                $"Existe uma promoção específica para este produto. Deseja utilizar a promoção do produto? Clique em 'Ok' para" +
                                $" utilizar esta: {promo.PorcDesconto}% ou em 'Cancela' para utilizar a promoção geral: {porcProm}%.";

                        // A product promotion is taken when its fixed value differs from the
                        // current amount and it has no company, or when it is a multi-unit price.
                        // A taken promotion replaces the type promotion's values.
                        if (promo.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento ||
                            (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                             tipoVenda == TipoVendaEnum.Balcão))
                        {
                            if (IsPromocaoVigente(promo, itemCupomFiscal,
                                getItensComPromocaoQtdeLimitadaAplicada))
                                if ((promo.ValorDesconto != descProm && promo.EmpresaFk == null) || (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1))
                                {
                                    // After an exact-quantity promotion is taken, any later
                                    // product promotion is skipped.
                                    if (pegouPromocaoComQuantidadeEspecifica)
                                    {
                                        continue;
                                    }

                                    // Multi-unit promotions only apply when the item quantity
                                    // matches exactly. For example, "3 for X" is ignored for a
                                    // quantity of 2.
                                    if (promo.Quantidade > 1 && promo.Quantidade != itemCupomFiscal.Quantidade)
                                    {
                                        continue;
                                    }

                                    // An exact-quantity promotion of more than one unit is then
                                    // kept over any later one.
                                    if (promo.Quantidade > 1 && promo.Quantidade == itemCupomFiscal.Quantidade)
                                        pegouPromocaoComQuantidadeEspecifica = true;

                                    // Keeps the values from before this promotion, so they can be
                                    // restored if it yields no discount.
                                    decimal desconto = descProm;
                                    decimal porcentagem = porcProm;

                                    descProm = 0;
                                    porcProm = 0;

                                    SetValores(itemCupomFiscal, promo, ref descProm, ref porcProm);

                                    // When the type promotion applied and this product promotion
                                    // computes no discount, the type promotion's values come back.
                                    if (promocaoAplicada && descProm == 0)
                                    {
                                        descProm = desconto;
                                        porcProm = porcentagem;
                                    }
                                }
                        }
                        else if (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                                 tipoVenda == TipoVendaEnum.Delivery)
                        {
                            if (IsPromocaoVigente(promo, itemCupomFiscal,
                                getItensComPromocaoQtdeLimitadaAplicada))
                                if ((promo.ValorDesconto != descProm && promo.EmpresaFk == null) ||
                                    (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1))
                                {
                                    if (pegouPromocaoComQuantidadeEspecifica)
                                    {
                                        continue;
                                    }

                                    if (promo.Quantidade > 1 &&
                                        promo.Quantidade != itemCupomFiscal.Quantidade)
                                    {
                                        continue;
                                    }

                                    if (promo.Quantidade > 1 && promo.Quantidade == itemCupomFiscal.Quantidade)
                                        pegouPromocaoComQuantidadeEspecifica = true;

                                    decimal desconto = descProm;
                                    decimal porcentagem = porcProm;

                                    descProm = 0;
                                    porcProm = 0;

                                    SetValores(itemCupomFiscal, promo, ref descProm, ref porcProm);

                                    if (promocaoAplicada && descProm == 0)
                                    {
                                        descProm = desconto;
                                        porcProm = porcentagem;
                                    }
                               

                            }
                        }
                        else if (promo.TipoPromocao ==
                                 TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                                 tipoVenda == TipoVendaEnum.Televendas)
                        {
                            // Aqui tem que avaliar a empresa do cliente com a pro desse
                            if (empresaCliente != null && (promo.EmpresaFk == null || promo.EmpresaFk.Id == empresaCliente.Id))
                            {
                                if (IsPromocaoVigente(promo, itemCupomFiscal,
                                    getItensComPromocaoQtdeLimitadaAplicada))
                                    if (promo.ValorDesconto != descProm || (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1))
                                    {
                                        if (pegouPromocaoComQuantidadeEspecifica)
                                        {
                                            continue;
                                        }

                                        if (promo.Quantidade > 1 && promo.Quantidade != itemCupomFiscal.Quantidade)
                                        {
                                            continue;
                                        }

                                        if (promo.Quantidade > 1 && promo.Quantidade == itemCupomFiscal.Quantidade)
                                            pegouPromocaoComQuantidadeEspecifica = true;

                                        decimal desconto = descProm;
                                        decimal porcentagem = porcProm;

                                        descProm = 0;
                                        porcProm = 0;

                                        SetValores(itemCupomFiscal, promo, ref descProm, ref porcProm);

                                        if (promocaoAplicada && descProm == 0)
                                        {
                                            descProm = desconto;
                                            porcProm = porcentagem;
                                        }
                                        

                                    }
                            }

                        }
                    }
                }

                // Only a positive cap below the rate limits it, and the amount is then recomputed
                // from the list price. For example, a 30% promotion with a 20% cap on a price of
                // 50 gives an amount of 10. A cap of 0 means no limit.
                if (porcProm > 0 && descMaxPermitido < porcProm && descMaxPermitido > 0)
                {
                    porcProm = descMaxPermitido;
                    descProm = itemCupomFiscal.Preco * (porcProm / 100);
                }
            }

            // Rate and amount are rounded to cents only when a rate exists.
            if (porcProm > 0)
            {
                porcProm = Math.Round(porcProm, 2, MidpointRounding.ToEven);
                descProm = Math.Round(descProm, 2, MidpointRounding.ToEven);
            }
        }

        /// <summary>
        /// Checks the date range by calendar day (inclusive) and the active state. For
        /// quantity-limited promotions it also writes PromocaoId, DescricaoPromocaoLimitada and
        /// QuantidadePromocaoAplicada onto the item. Those writes happen even when the caller
        /// discards the promotion afterwards.
        /// </summary>
        private static bool IsPromocaoVigente(Promocao promocao, ItemCupomFiscal itemCupom, 
            Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada)
        {

            // Only the date parts are compared, so a promotion is valid for the whole of its first
            // and last day.
            bool isPromocaoPorData = DateTime.Now.Date >= promocao.DataInicio.Date && DateTime.Now.Date <= promocao.DataFim.Date;
            if (!isPromocaoPorData)
                return false;

            if (promocao.Situacao == SituacaoEnum.Desativado)
                return false;
            
            //Avalia promoções com quantidade limitada na venda
            if (promocao.QuantidadeLimitada > 0)
            {
                // The delegate returns the receipt items that already use this limited promotion.
                var itensComPromocaoQtdeLimitadaAplicada = getItensComPromocaoQtdeLimitadaAplicada(promocao);

               
                //Itens com promoção aplicada
                if (itensComPromocaoQtdeLimitadaAplicada.Any())
                {
                    // Remaining stock is the limit minus the quantities on other items; this
                    // item's own record is excluded so its edits are not counted twice. For
                    // example, a limit of 10 with others using 7 leaves 3.
                    int quantidadeRestanteDaPromocao =
                        promocao.QuantidadeLimitada -
                        itensComPromocaoQtdeLimitadaAplicada.Where(i => i.IdItemCupom != itemCupom.Id).Sum(i => i.Quantidade);


                    



                    bool promocaoVigente = false;
                    // An item already saved with this promotion is rechecked with its current
                    // quantity in place of its recorded one.
                    if (itemCupom.Id > 0 && itensComPromocaoQtdeLimitadaAplicada.Any(i => i.IdItemCupom == itemCupom.Id))
                    {
                        int qtdeEditadaAtual = 0;
                        foreach (var item in itensComPromocaoQtdeLimitadaAplicada)
                        {
                            if (item.IdItemCupom == itemCupom.Id)
                            {
                                // Each record for this item adds the item's current quantity, so
                                // the sum equals the others' usage plus the new quantity when the
                                // item has one record.
                                qtdeEditadaAtual += itemCupom.Quantidade;
                                
                            }
                            else
                            {
                                qtdeEditadaAtual += item.Quantidade;
                            }
                        }
                        promocaoVigente = qtdeEditadaAtual <= promocao.QuantidadeLimitada;
                    }
                    else
                    {
                        // A new item is valid only if its whole quantity fits in what is left. For
                        // example, a quantity of 5 against 3 remaining is not valid.
                        promocaoVigente = itemCupom.Quantidade <= quantidadeRestanteDaPromocao;
                    }
                    //Caso a venda seja atualizada e a quantidade atual seja menor
                    //do que a quantidade restante da promoção isto significa que a
                    //promoção ainda é válida
                    if (promocaoVigente || quantidadeRestanteDaPromocao > 0)
                    {
                        // Tags the item with the promotion when it fits or when any stock remains.
                        itemCupom.PromocaoId = promocao.Id;
                        itemCupom.DescricaoPromocaoLimitada = "Restante promo: " + quantidadeRestanteDaPromocao;
                    }
                    else
                        itemCupom.PromocaoId = 0;

                    
                    // Partial fit: only the remaining units get the promotion price. In the
                    // example above, QuantidadePromocaoAplicada becomes 3.
                    if (!promocaoVigente && quantidadeRestanteDaPromocao > 0)
                    {
                        itemCupom.QuantidadePromocaoAplicada = quantidadeRestanteDaPromocao;  
                    }
                    // With stock exhausted, any partial quantity set earlier is cleared to 0.
                    if (itemCupom.QuantidadePromocaoAplicada > 0 && quantidadeRestanteDaPromocao == 0)
                        itemCupom.QuantidadePromocaoAplicada =quantidadeRestanteDaPromocao;

                    // A partial fit still returns true; only exhausted or overdrawn stock returns
                    // false.
                    return (promocaoVigente || quantidadeRestanteDaPromocao > 0);
                }
            }

            //Sem promoções aplicadas
            if (promocao.QuantidadeLimitada > 0)
            {
                // No item uses the promotion yet, so the item gets at most the whole limit. For
                // example, a limit of 4 with a quantity of 6 sets 4 promotional units, and the
                // result is still true.
                if (promocao.QuantidadeLimitada < itemCupom.Quantidade)
                {
                    itemCupom.QuantidadePromocaoAplicada = promocao.QuantidadeLimitada;
                }
                itemCupom.PromocaoId = promocao.Id;
                itemCupom.DescricaoPromocaoLimitada = "Restante promo: " +
                    promocao.QuantidadeLimitada;
                return true;
            }

            return true;
        }

        /// <summary>
        /// Looks for a multi-unit price offer (ValorPromocaoQuantidade over Quantidade &gt; 1) for
        /// the product. The product's own promotions for the user's store come first, then type or
        /// category promotions by sale channel. When no channel-specific promotion applies, the
        /// first "any sale" one is returned. Null means no offer.
        /// </summary>
        public Promocao GetPromocaoPorQuantidadeParaOfertaAoConsumidor(Funcionario usuario,
            Empresa empresaCliente, List<Promocao> promocoesPorTipo, Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada, ItemCupomFiscal itemCupomFiscal, Produto prod, TipoVendaEnum tipoVenda)
        {
            tipoVenda = GetTipoVenda(tipoVenda);

            // The first valid product promotion with a multi-unit price is returned as soon as it
            // is found.
            var promosDoProdutoAdmin = prod.Promocoes.Where(p => p.DrogariaId == usuario.DrogariaFk.Id && !p.PromoCliente);
            if (promosDoProdutoAdmin.Any())
            {
                foreach (Promocao promo in promosDoProdutoAdmin)
                {
                    if (promo.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento ||
                        (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                         tipoVenda == TipoVendaEnum.Balcão))
                    {
                        if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1)
                            {
                                return promo;
                            }
                    }

                    else if (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                             tipoVenda == TipoVendaEnum.Delivery)
                    {
                        if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1)
                            {
                                return promo;
                            }
                    }

                    else if (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                             tipoVenda == TipoVendaEnum.Televendas)
                    {
                        // Aqui tem que avaliar a empresa do cliente com a pro desse
                        if (empresaCliente != null && (promo.EmpresaFk == null || promo.EmpresaFk.Id == empresaCliente.Id))
                        {
                            if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            {
                                if (promo.ValorPromocaoQuantidade > 0 && promo.Quantidade > 1)
                                {
                                    return promo;
                                }
                            }
                        }
                    }
                }
            }

            // Type promotions must match the product's type and exclude customer-programme ones.
            // prod.TipoProdutoFk must not be null.
            promocoesPorTipo = promocoesPorTipo.Where(p => p.TipoProdutoFk != null && p.TipoProdutoFk.Id == prod.TipoProdutoFk.Id && !p.PromoCliente).ToList();

            // A product without a category only matches promotions without a category; a
            // categorized product only matches the same category.
            if (prod.CategoriaFk == null)
            {
                promocoesPorTipo = promocoesPorTipo.Where(p => p.CategoriaFk == null).ToList();
            }

            else
            {
                promocoesPorTipo = promocoesPorTipo.Where(p =>
               p.CategoriaFk != null && p.CategoriaFk.Id == prod.CategoriaFk.Id).ToList();
            }


            Promocao promocaoAtual = null;

            // Takes the first multi-unit promotion for the mapped channel; list order decides
            // between several.
            switch (tipoVenda)
            {
                case TipoVendaEnum.Delivery:
                case TipoVendaEnum.E_Commerce:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce && p.Quantidade > 1);
                    break;
                case TipoVendaEnum.Televendas:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento && p.Quantidade > 1);
                    break;
                case TipoVendaEnum.Balcão:
                case TipoVendaEnum.Entrega:
                case TipoVendaEnum.Symplus:
                case TipoVendaEnum.Super_Vendedor_Comissão:
                case TipoVendaEnum.SelfCheckout:
                case TipoVendaEnum.SelfCheckoutMobile:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                      (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento && p.Quantidade > 1);
                    break;
            }

            // The channel promotion is replaced by an "any sale" one when none was found or it is
            // no longer valid.
            if (promocaoAtual == null || !IsPromocaoVigente(promocaoAtual, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                promocaoAtual = promocoesPorTipo.FirstOrDefault
                     (p => p.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento && p.Quantidade > 1);

            return promocaoAtual;
        }

        /// <summary>
        /// Mirror of GetPromocaoPorQuantidadeParaOfertaAoConsumidor for promotions without a
        /// quantity (Quantidade == 0). The product's own promotions for the user's store come
        /// first, then type or category ones by channel, with an "any sale" fallback.
        /// </summary>
        public Promocao GetPromocaoProduto(Funcionario usuario,
            Empresa empresaCliente, List<Promocao> promocoesPorTipo, Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada, ItemCupomFiscal itemCupomFiscal, Produto prod, TipoVendaEnum tipoVenda)
        {
            tipoVenda = GetTipoVenda(tipoVenda);

            var promosDoProdutoAdmin = prod.Promocoes.Where(p => p.DrogariaId == usuario.DrogariaFk.Id && !p.PromoCliente);
            if (promosDoProdutoAdmin.Any())
            {
                foreach (Promocao promo in promosDoProdutoAdmin)
                {
                    if (promo.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento ||
                        (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                         tipoVenda == TipoVendaEnum.Balcão))
                    {
                        if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (promo.Quantidade == 0)
                            {
                                return promo;
                            }
                    }

                    else if (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                             tipoVenda == TipoVendaEnum.Delivery)
                    {
                        if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            if (promo.Quantidade == 0)
                            {
                                return promo;
                            }
                    }

                    else if (promo.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                             tipoVenda == TipoVendaEnum.Televendas)
                    {
                        // Aqui tem que avaliar a empresa do cliente com a pro desse
                        if (empresaCliente != null && (promo.EmpresaFk == null || promo.EmpresaFk.Id == empresaCliente.Id))
                        {
                            if (IsPromocaoVigente(promo, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                            {
                                if (promo.Quantidade == 0)
                                {
                                    return promo;
                                }
                            }
                        }
                    }
                }
            }

            // Same type, category and customer-programme filter as the multi-unit lookup.
            promocoesPorTipo = promocoesPorTipo.Where(p => p.TipoProdutoFk != null && p.TipoProdutoFk.Id == prod.TipoProdutoFk.Id && !p.PromoCliente).ToList();

            if (prod.CategoriaFk == null)
            {
                promocoesPorTipo = promocoesPorTipo.Where(p => p.CategoriaFk == null).ToList();
            }

            else
            {
                promocoesPorTipo = promocoesPorTipo.Where(p =>
               p.CategoriaFk != null && p.CategoriaFk.Id == prod.CategoriaFk.Id).ToList();
            }


            Promocao promocaoAtual = null;

            // Only quantity-free promotions are candidates on every channel.
            switch (tipoVenda)
            {
                case TipoVendaEnum.Delivery:
                case TipoVendaEnum.E_Commerce:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                              p.Quantidade == 0);
                    break;
                case TipoVendaEnum.Televendas:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                              p.Quantidade == 0);
                    break;
                case TipoVendaEnum.Balcão:
                case TipoVendaEnum.Entrega:
                case TipoVendaEnum.Symplus:
                case TipoVendaEnum.Super_Vendedor_Comissão:
                case TipoVendaEnum.SelfCheckout:
                case TipoVendaEnum.SelfCheckoutMobile:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                      (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                            p.Quantidade == 0);
                    break;
            }

            // The channel promotion is replaced when none was found or it is no longer valid.
            if (promocaoAtual == null || !IsPromocaoVigente(promocaoAtual, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                promocaoAtual = promocoesPorTipo.FirstOrDefault
                     (p => p.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento &&
                           p.Quantidade == 0);

            return promocaoAtual;
        }
        
        /// <summary>
        /// Chooses the type or category promotion for an item quantity. A promotion matches when
        /// its Quantidade equals the quantity, or is 0, meaning any quantity. The channel-specific
        /// one is preferred over an "any sale" one.
        /// </summary>
        private static Promocao SelecionaPromocaoDoTipoDeVendaSelecionado(List<Promocao> promocoesPorTipo, Func<Promocao, List<ViewItensCupomPromocaoSoftware>> getItensComPromocaoQtdeLimitadaAplicada, ItemCupomFiscal itemCupomFiscal, Produto prod, int quantidadeItensVenda, TipoVendaEnum tipoVenda)
        {

            // Same type, category and customer-programme filter as the public lookups.
            promocoesPorTipo = promocoesPorTipo.Where(p => p.TipoProdutoFk != null && p.TipoProdutoFk.Id == prod.TipoProdutoFk.Id && !p.PromoCliente).ToList();

            if (prod.CategoriaFk == null)
            {
                promocoesPorTipo = promocoesPorTipo.Where(p=>p.CategoriaFk == null).ToList();
            }
            else
            {
                promocoesPorTipo = promocoesPorTipo.Where(p =>
               p.CategoriaFk != null && p.CategoriaFk.Id == prod.CategoriaFk.Id).ToList();
            }


            Promocao promocaoAtual = null;

            switch (tipoVenda)
            {
                case TipoVendaEnum.Delivery:
                case TipoVendaEnum.E_Commerce:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce &&
                              (p.Quantidade == quantidadeItensVenda || p.Quantidade == 0));
                    break;
                case TipoVendaEnum.Televendas:
                    // On Televendas, a quantity-free promotion only matches single units; on the
                    // other channels it matches any quantity.
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento &&
                              (p.Quantidade == quantidadeItensVenda || (p.Quantidade == 0 && quantidadeItensVenda == 1)));
                    break;
                case TipoVendaEnum.Balcão:
                case TipoVendaEnum.Entrega:
                case TipoVendaEnum.Symplus:
                case TipoVendaEnum.Super_Vendedor_Comissão:
                case TipoVendaEnum.SelfCheckout:
                case TipoVendaEnum.SelfCheckoutMobile:
                    promocaoAtual = promocoesPorTipo.FirstOrDefault
                        (p => p.TipoPromocao == TipoPromocaoEnum.ApenasParaAtendimento &&
                              (p.Quantidade == quantidadeItensVenda || p.Quantidade == 0));
                    break;
            }

            // An "any sale" promotion replaces a missing or invalid channel promotion.
            if (promocaoAtual == null || !IsPromocaoVigente(promocaoAtual, itemCupomFiscal, getItensComPromocaoQtdeLimitadaAplicada))
                promocaoAtual = promocoesPorTipo.FirstOrDefault
                     (p => p.TipoPromocao == TipoPromocaoEnum.ParaQualquerAtendimento &&
                           (p.Quantidade == quantidadeItensVenda || p.Quantidade == 0));

            return promocaoAtual;
        }

        /// <summary>
        /// Returns the product's maximum discount for the user's store; a product with no data for
        /// that store makes First throw.
        /// </summary>
        private static decimal GetDescontoMaximoDadosProduto(Funcionario usuario, Produto produto)
        {
            // Only the first matching entry is used if several exist for the store.
            DadosProduto dados = produto.DadosProdutos.First(d => d.DrogariaId == usuario.DrogariaFk.Id);
            return dados.DescontoMaximo;
        }

        /// <summary>
        /// Returns the registered maximum discount for a promotion type and quantity, or 0 when
        /// none applies; callers treat 0 as no limit. Quantities 0 and 1 are interchangeable in the
        /// lookup.
        /// </summary>
        private static decimal GetDescontoMaximoCadastradoPorTipoEQuantidade(List<DescontoMaximo> descontosMaximos, TipoPromocaoEnum tipoDesconto, int quantidade, Empresa empresa)
        {
            DescontoMaximo  descMax = null;

            if (descontosMaximos != null && descontosMaximos.Any())
            {
                // Takes the first entry of the type whose quantity matches, with 0 and 1 treated
                // alike. For example, a promotion of quantity 0 matches an entry for quantity 1.
                descMax = descontosMaximos.FirstOrDefault(p =>
                p.TipoDesconto == tipoDesconto && (p.Quantidade == quantidade || (p.Quantidade == 0 && quantidade == 1) || (p.Quantidade == 1 && quantidade == 0)));
            }
            
            // For a company promotion, an entry for the same company gives its rate and an entry
            // for another company gives 0. An entry without a company falls through and gives its
            // rate.
            if(empresa != null)
            {
                if (descMax != null && descMax.EmpresaFk != null && descMax.EmpresaFk.Id == empresa.Id)
                    return descMax.PorcDesconto;

                else if (descMax != null && descMax.EmpresaFk != null && descMax.EmpresaFk.Id != empresa.Id)
                    return 0;

            }

            // No entry at all gives 0, so no cap.
            if(descMax == null)
                return 0;
            
            return descMax.PorcDesconto;


        }
        /// <summary>
        /// Applies a promotion to the ref rate and amount when it beats the current rate or is a
        /// multi-unit price. A quantity mismatch clears the item's rounding differences instead.
        /// </summary>
        private static void SetValores(ItemCupomFiscal item, Promocao prom, ref decimal descProm,
            ref decimal porcProm)
        {
            // A percentage promotion must beat the current rate; a multi-unit price is always
            // considered.
            if (prom.PorcDesconto > porcProm || (prom.ValorPromocaoQuantidade > 0))
            {
                // As elsewhere, a Quantidade of 0 matches any item quantity.
                if ((prom.Quantidade > 0 &&
                         item.Quantidade == prom.Quantidade) ||
                        prom.Quantidade == 0)
                {
                    // Multi-unit price: the unit price is the bundle price divided by the quantity
                    // and rounded to cents, and the lost cents are kept in DiferencaF4.
                    if (prom.ValorPromocaoQuantidade > 0 && prom.Quantidade > 1)
                    {
                        item.DiferencaF4 = 0;

                        // For example, 3 for 10.00 gives 3.33 per unit.
                        decimal resultado = Math.Round(prom.ValorPromocaoQuantidade / prom.Quantidade, 2, MidpointRounding.ToEven);

                        // The sign shows the direction of rounding. With 3 × 3.33 = 9.99 against
                        // 10.00, DiferencaF4 is -0.01. When the units sum above the bundle price
                        // it is positive.
                        if (prom.ValorPromocaoQuantidade > (resultado * prom.Quantidade))
                        {
                            item.DiferencaF4 = (prom.ValorPromocaoQuantidade - (resultado * prom.Quantidade));
                            item.DiferencaF4 = item.DiferencaF4 * -1;
                        }
                        else if (prom.ValorPromocaoQuantidade < (resultado * prom.Quantidade))
                        {
                            item.DiferencaF4 = (resultado * prom.Quantidade) - prom.ValorPromocaoQuantidade;
                        }

                        // The amount is the list price minus the unit price, and the rate is
                        // derived from it. For example, a list price of 5 with a unit price of
                        // 3.33 gives an amount of 1.67 and a rate of 33.4. A zero list price would
                        // divide by zero.
                        descProm = item.Preco - resultado;
                        porcProm = Math.Round(100 - (resultado * 100) / item.Preco, 2, MidpointRounding.ToEven);
                    }

                    else
                    {
                        // A fixed ValorPromocao sets the amount to the list price minus that
                        // value, while the reported rate remains PorcDesconto. Without a fixed
                        // value, the amount comes from the rate.
                        porcProm = prom.PorcDesconto;
                        if (prom.ValorPromocao > 0)
                            descProm = item.Preco - prom.ValorPromocao;
                        else
                            descProm = item.Preco * (porcProm / 100);
                    }
                }
                else
                {
                    // Quantity mismatch: both rounding differences are cleared and the ref values
                    // stay unchanged.
                    item.DiferencaF4 = item.DiferencaF3 = 0M;
                }
            }
        }

        /// <summary>
        /// Writes a product-promotion result onto an item and its grid label. The discount is
        /// applied when there is a promotion rate, or a customer-discount text on a counter
        /// channel. It is not applied to items with a manual discount, to exchange sales, or to
        /// items with an authorization number. The totals refresh and grid event only fire in the
        /// first two outcomes.
        /// </summary>
        public void AtualizaItemDaGridComPromocao(List<ItemCupomFiscal> itensCupom, TipoVendaEnum tipoVenda, ItemCupomFiscal item, Action atualizaValoresProdutos, bool selecionouVendaParaTroca, decimal descProm, decimal porcProm)
        {
            tipoVenda = GetTipoVenda(tipoVenda);

            // The percentual.png icon set here is what AvaliaPromocaoPlanoFidelidade later checks
            // before warning that a customer promotion takes priority.
            item.PromocaoGrid = descProm > 0 ? "PROMOÇÃO" : "";
            if (descProm > 0)
                item.PromocaoImageSource =
                     "pack://application:,,,/WeltaVio.Sistema;component/Images/percentual.png";
            else
            {
                item.PromocaoImageSource =
                "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
            }



            // A customer-discount text other than "0" also counts on channels other than
            // Televendas and Delivery, even with a 0% promotion; the item then ends up at full
            // price.
            bool descontoCliente = porcProm > 0 || (!string.IsNullOrEmpty(_descontoCliente) && _descontoCliente != "0" &&

                                   (tipoVenda != TipoVendaEnum.Televendas &&
                                    tipoVenda != TipoVendaEnum.Delivery &&
                                    tipoVenda != TipoVendaEnum.E_Commerce));

            // A manual discount, an exchange sale or an authorization number each block the
            // promotion, in that order; any one is enough.
            if (item.AplicouDesconto && descontoCliente)
                descontoCliente = false;

            if (selecionouVendaParaTroca)
                descontoCliente = false;

            if (!string.IsNullOrEmpty(item.NumeroAutorizacao))
                descontoCliente = false;

            // The discount amount is per unit, so the line total is quantity times the reduced
            // price.
            if (descontoCliente)
            {
                item.Desconto = porcProm;
                item.PrecoComDesconto = item.Preco - descProm;
                item.TotalItem = item.Quantidade * item.PrecoComDesconto;
                atualizaValoresProdutos();
                SendEventGrid(itensCupom);
                

            }

            else if (!item.AplicouDesconto && !selecionouVendaParaTroca)
            {
                // Neither manual discount nor exchange: the item returns to list price, which
                // clears any earlier promotion.
                item.Desconto = 0;
                item.PrecoComDesconto = item.Preco;
                item.TotalItem = item.Quantidade * item.PrecoComDesconto;
                atualizaValoresProdutos();
                SendEventGrid(itensCupom);
                

            }
            else if (selecionouVendaParaTroca && item.PrecoComDesconto == 0)
            {
                // In an exchange with a zero discounted price, only the price is restored; no
                // refresh or event is raised. A manually discounted item outside an exchange is
                // left untouched.
                item.PrecoComDesconto = item.Preco;
                item.TotalItem = item.Quantidade * item.PrecoComDesconto;
            }
        }

        /// <summary>
        /// Turns the customer-discount text from the last evaluation into PrecoComDescontoDoCliente
        /// and Desconto on each item. For cashback, it also debits the customer's cashback entries
        /// into itensCashbackParaSalvar. _descontoCliente must already be set by an evaluation, and
        /// itensCashbackParaSalvar must be an existing list.
        /// </summary>
        public void AplicarDescontoDoCliente(Cliente cliente, List<ItemCupomFiscal> itens, Action atualizaValoresProdutos, 
            Func<Cliente, List<ItemCashback>> getItensCashbackCliente, Func<decimal, bool> dialogoAplicarDescontoClienteSeDiferente, 
            ref List<ItemCashback> itensCashbackParaSalvar)
        {
            // Percentage form such as "5%": every item gets the rate on its current discounted
            // price. For example, 10% on 20.00 gives 18.00, and against a list price of 25.00 the
            // total Desconto becomes 28.
            if (_descontoCliente.Contains("%"))
            {
                // decimal.Parse uses the current culture, which must read the number exactly as
                // the percentage text was formatted.
                decimal descontoPorc = decimal.Parse(_descontoCliente.Replace("%", ""));
                foreach (ItemCupomFiscal item in itens)
                {
                    decimal novoPreco = Math.Round(
                        item.PrecoComDesconto -
                        item.PrecoComDesconto * descontoPorc / 100,
                        2, MidpointRounding.ToEven);

                    item.PrecoComDescontoDoCliente = novoPreco;
                    // Desconto is recomputed against the list price, so it combines the promotion
                    // and the customer discount.
                    item.Desconto = Math.Round(100 -
                        item.PrecoComDescontoDoCliente * 100 / item.Preco, 2, MidpointRounding.ToEven);
                }
            }
            else if (!_descontoCliente.Contains("Desconto"))
            {
                // Any text without "%" or "Desconto", including the reset value "0", reaches this
                // branch. The "Cashback - R$" prefix is stripped and the rest is parsed as the
                // amount shown earlier.
                decimal descontoCashback = decimal.Parse(_descontoCliente.Replace("Cashback - R$", ""));

                // The balances are recomputed from fresh entries, because they may differ from the
                // amount shown.
                decimal somaItens = itens.Sum(i => i.PrecoComDesconto * i.Quantidade);

                List<ItemCashback> itensCashback = getItensCashbackCliente(cliente);

                decimal totalCashback = itensCashback.Sum(v => v.Restante);

                decimal somaCashbackUsado = 0;
                // Consumption mirrors the preview in AvaliaPromocaoPlanoFidelidade, but also
                // debits each entry's Restante and queues it for saving. The debits happen before
                // the dialog below, whatever its answer.
                if (totalCashback > somaItens)
                {
                    foreach (ItemCashback itemCashback in itensCashback)
                    {
                        if (somaItens > itemCashback.Restante)
                        {
                            somaCashbackUsado += itemCashback.Restante;
                            somaItens -= itemCashback.Restante;
                            // Fully consumed entries drop to zero; the entry that covers the rest
                            // only loses that part.
                            itemCashback.Restante = 0;
                            itensCashbackParaSalvar.Add(itemCashback);
                        }
                        else
                        {
                            somaCashbackUsado += somaItens;
                            itemCashback.Restante -= somaItens;
                            itensCashbackParaSalvar.Add(itemCashback);
                            break;
                        }
                    }
                }
                else
                {
                    // The whole balance is used: every entry drops to zero.
                    foreach (ItemCashback itemCashback in itensCashback)
                    {
                        somaCashbackUsado += itemCashback.Restante;
                        itemCashback.Restante = 0;
                        itensCashbackParaSalvar.Add(itemCashback);
                    }
                }

                // When the amount actually usable differs from the one shown, the user decides
                // through the dialog, which gets the new amount. An equal amount applies without
                // asking.
                bool pegouDesconto = false;
                // Exact decimal equality with the parsed display value is required to skip the
                // dialog.
                if (somaCashbackUsado != descontoCashback)
                {
                    if(dialogoAplicarDescontoClienteSeDiferente(somaCashbackUsado))
                    {
                        pegouDesconto = true;
                    }
                }
                else
                {
                    pegouDesconto = true;
                }

                if (pegouDesconto)
                {
                    // Items are covered in order. Each fully covered item gets a minimum price of
                    // 0.01. The first item worth more than the remainder gets a reduced unit
                    // price, and the loop stops there, leaving later items unchanged. For example,
                    // items of 30 and 50 with 40 used become 0.01 and 40.00.
                    foreach (ItemCupomFiscal itemCupomFiscal in itens)
                    {
                        if (itemCupomFiscal.PrecoComDesconto * itemCupomFiscal.Quantidade > somaCashbackUsado)
                        {
                            decimal novoPreco = Math.Round(itemCupomFiscal.PrecoComDesconto - (somaCashbackUsado / itemCupomFiscal.Quantidade), 2, MidpointRounding.ToEven);

                            itemCupomFiscal.PrecoComDescontoDoCliente = novoPreco;
                            itemCupomFiscal.Desconto = Math.Round(100 -
                                                                  itemCupomFiscal.PrecoComDescontoDoCliente * 100 /
                                                                  itemCupomFiscal.Preco, 2, MidpointRounding.ToEven);
                            break;
                        }
                        // The remainder drops by the covered line total before the item is set to
                        // the 0.01 minimum price.
                        somaCashbackUsado -= itemCupomFiscal.PrecoComDesconto * itemCupomFiscal.Quantidade;
                        decimal precoMinimo = 0.01M;
                        itemCupomFiscal.PrecoComDescontoDoCliente = precoMinimo;
                        itemCupomFiscal.Desconto = Math.Round(100 -
                            itemCupomFiscal.PrecoComDescontoDoCliente * 100 / itemCupomFiscal.Preco, 2, MidpointRounding.ToEven);
                    }
                }
            }


            // Totals are refreshed even when the dialog was declined or no branch applied.
            atualizaValoresProdutos();
        }
    }

}
