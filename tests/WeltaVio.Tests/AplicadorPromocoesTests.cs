/*
 * Drives AplicadorPromocoes the way the sale screen calls it, backing every callback with
 * in-memory lists, then checks the discounts written onto each ItemCupomFiscal. The constructor
 * subscribes to both events, so a test can read the last customer-discount description and the
 * number of items sent for a grid refresh. Avaliar closes over _itensPromocaoLimitada,
 * _promocoesClientePorProduto and _promocoesClientePorTipo, so a test changes what the applier
 * sees by changing those lists before the call. Some tests also call GetPromocaoProduto,
 * GetPromocaoPorQuantidadeParaOfertaAoConsumidor or AplicarDescontoDoCliente directly, the last
 * one after Avaliar to apply the customer's discount at checkout. xUnit builds a new instance for
 * each test, so these fields start empty every time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
using WeltaVio.WebApi.AcessoDados.SharedUtil;
using Xunit;

namespace WeltaVio.Tests
{
    // S1: promoções e descontos do cliente, chamados como a tela de venda chama.
    public class AplicadorPromocoesTests
    {
        /// <summary>
        /// Loja's Id 1 is the DrogariaId that products and promotions carry, and Generico's Id 3
        /// links promotions by product type to the products built here.
        /// </summary>
        private static readonly Drogaria Loja = new Drogaria { Id = 1 };
        private static readonly TipoProduto Generico = new TipoProduto { Id = 3 };

        private readonly AplicadorPromocoes _aplicador = new AplicadorPromocoes();
        private readonly List<string> _descricoes = new List<string>();
        private int _atualizacoesGrid;

        // Itens de cupom com promoção de quantidade limitada já aplicada, por promoção.
        private readonly Dictionary<int, List<ViewItensCupomPromocaoSoftware>> _itensPromocaoLimitada =
            new Dictionary<int, List<ViewItensCupomPromocaoSoftware>>();

        private List<ViewPromocoesSoftware> _promocoesClientePorProduto = new List<ViewPromocoesSoftware>();
        private List<ViewPromocoesSoftware> _promocoesClientePorTipo = new List<ViewPromocoesSoftware>();

        public AplicadorPromocoesTests()
        {
            // With pt-BR, currency text comes out as "R$ 18,00" with a decimal comma, and the
            // description assertions compare that text literally.
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            // Each description is stored as "discount|total" so one assertion checks both parts.
            // When the total text is empty, the string ends with "|".
            _aplicador.HandlerAtualizaDescricaoPromoCliente += (s, e) => _descricoes.Add(e.DescontoCliente + "|" + e.TotalComDescontoCliente);
            // The counter adds the number of items in each event, not the number of events.
            _aplicador.HandlerUpdateGridItemCupom += (s, e) => _atualizacoesGrid += e.Itens.Count;
        }

        #region Montagem da venda

        private static Funcionario Usuario()
        {
            return new Funcionario { Nome = "Ana", DrogariaFk = Loja };
        }

        /// <summary>
        /// Each product gets one DadosProduto row for Loja with its own DescontoMaximo. With the
        /// default 0, the discount-table limit applies instead, as pelaTabela shows in
        /// DescontoMaximo_LimitaAPromocao.
        /// </summary>
        private static Produto NovoProduto(int id, decimal descontoMaximo = 0)
        {
            var produto = new Produto { Id = id, TipoProdutoFk = Generico, DescricaoCompleta = "PRODUTO " + id };
            produto.DadosProdutos.Add(new DadosProduto { DrogariaId = Loja.Id, DescontoMaximo = descontoMaximo });
            return produto;
        }

        /// <summary>
        /// Preco and PrecoComDesconto start equal, so any change to PrecoComDesconto comes from the
        /// applier.
        /// </summary>
        private static ItemCupomFiscal Item(Produto produto, decimal preco, int quantidade = 1)
        {
            return new ItemCupomFiscal
            {
                ProdutoFkParaTelaVenda = produto, ProdutoId = produto.Id, Preco = preco,
                PrecoComDesconto = preco, Quantidade = quantidade, Cancelado = "N"
            };
        }

        private static Promocao PromocaoPorTipo(TipoPromocaoEnum tipo, decimal porcentagem, int quantidadeLimitada = 0)
        {
            // The Id is 50 plus the enum value, so promotions of different types get different
            // Ids, and the limited-quantity lookup in Avaliar keys on that Id.
            return new Promocao { Id = 50 + (int)tipo, TipoProdutoFk = Generico, TipoPromocao = tipo, PorcDesconto = porcentagem, QuantidadeLimitada = quantidadeLimitada };
        }

        private static ViewPromocoesSoftware PromocaoCliente(decimal porcentagem)
        {
            // The promotion runs from yesterday to tomorrow, so it is active at DateTime.Now while
            // the test runs.
            return new ViewPromocoesSoftware
            {
                PorcDesconto = porcentagem, TipoPromocao = (int)TipoPromocaoEnum.ParaQualquerAtendimento,
                DataInicio = DateTime.Now.AddDays(-1), DataFim = DateTime.Now.AddDays(1)
            };
        }

        private static Cliente ClienteCom(FormaDescontoEnum forma, params FaixaPromocaoCliente[] faixas)
        {
            return new Cliente
            {
                Nome = "Carlos",
                PromocaoClienteFk = new PromocaoCliente { FormaDesconto = forma, FaixasPromocaoCliente = faixas.ToList() }
            };
        }

        /// <summary>
        /// The per-type lookup returns the same list for every product. The limited-quantity lookup
        /// returns the items registered for that promotion Id, or an empty list. Period sales are a
        /// single row worth vendasNoPeriodo, cashback is whatever list the caller gives,
        /// product-specific customer promotions are filtered by the requested ids, and the product
        /// predicate always returns true.
        /// </summary>
        private void Avaliar(List<ItemCupomFiscal> itens, TipoVendaEnum tipoVenda, List<Promocao> promocoesPorTipo,
                             Cliente cliente = null, List<DescontoMaximo> descontosMaximos = null,
                             decimal vendasNoPeriodo = 0, List<ItemCashback> cashback = null, Empresa empresaCliente = null)
        {
            _aplicador.AvaliarTodasPromocoes(Usuario(), cliente, empresaCliente, itens, tipoVenda,
                produto => promocoesPorTipo,
                promocao => _itensPromocaoLimitada.TryGetValue(promocao.Id, out var aplicados) ? aplicados : new List<ViewItensCupomPromocaoSoftware>(),
                () => { },
                lista => { },
                c => new List<ViewTodasVendasClienteSoftware> { new ViewTodasVendasClienteSoftware { Valor = vendasNoPeriodo } },
                c => cashback,
                ids => _promocoesClientePorProduto.Where(p => ids.Contains(p.IdProduto)).ToList(),
                () => _promocoesClientePorTipo,
                produto => true,
                mensagem => { },
                descontosMaximos ?? new List<DescontoMaximo>(), false, false);
        }

        #endregion

        [Fact]
        public void PromocaoPorTipoDeProduto_SegueOCanalDaVenda()
        {
            var promocoes = new List<Promocao>
            {
                PromocaoPorTipo(TipoPromocaoEnum.ApenasParaAtendimento, 5),
                PromocaoPorTipo(TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce, 10)
            };

            var balcao = Item(NovoProduto(1), 20);
            Avaliar(new List<ItemCupomFiscal> { balcao }, TipoVendaEnum.SelfCheckout, promocoes);
            // SelfCheckout takes the ApenasParaAtendimento 5%: 20 × 0.95 = 19.
            Assert.Equal(5, balcao.Desconto);
            Assert.Equal(19, balcao.PrecoComDesconto);
            Assert.Equal("PROMOÇÃO", balcao.PromocaoGrid);

            var ecommerce = Item(NovoProduto(2), 20, 2);
            Avaliar(new List<ItemCupomFiscal> { ecommerce }, TipoVendaEnum.E_Commerce, promocoes);
            // E_Commerce takes the 10% promotion: 2 units × 18 = 36.
            Assert.Equal(10, ecommerce.Desconto);
            Assert.Equal(36, ecommerce.TotalItem);

            var televendas = Item(NovoProduto(3), 20);
            Avaliar(new List<ItemCupomFiscal> { televendas }, TipoVendaEnum.Televendas, promocoes);
            // For Televendas the assertions expect neither promotion to apply, so the price stays
            // 20 and the grid label is empty.
            Assert.Equal(0, televendas.Desconto);
            Assert.Equal(20, televendas.PrecoComDesconto);
            Assert.Equal("", televendas.PromocaoGrid);

            // Without a customer the last description is "0|". The three calls each send one item,
            // so the grid counter reads 3.
            Assert.Equal("0|", _descricoes.Last());
            Assert.Equal(3, _atualizacoesGrid);
        }

        [Fact]
        public void Televendas_PromocaoDaEmpresaSoParaClientesDessaEmpresa()
        {
            var empresa = new Empresa { Id = 10 };
            var outraEmpresa = new Empresa { Id = 11 };
            var promocao = PromocaoPorTipo(TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento, 10);
            promocao.EmpresaFk = empresa;
            var promocoes = new List<Promocao> { promocao };

            // A customer with no company and a customer from another company both get no discount
            // from the company promotion.
            foreach (var semDireito in new[] { null, outraEmpresa })
            {
                var item = Item(NovoProduto(1), 20);
                Avaliar(new List<ItemCupomFiscal> { item }, TipoVendaEnum.Televendas, promocoes, empresaCliente: semDireito);
                Assert.Equal(0, item.Desconto);
            }

            var daEmpresa = Item(NovoProduto(1), 20);
            Avaliar(new List<ItemCupomFiscal> { daEmpresa }, TipoVendaEnum.Televendas, promocoes, empresaCliente: empresa);
            Assert.Equal(10, daEmpresa.Desconto);
            Assert.Equal(18, daEmpresa.PrecoComDesconto);

            // A promoção do próprio produto, da empresa, também não vale para o cliente de outra empresa.
            var produto = NovoProduto(2);
            // The product's own promotion has both PorcDesconto 15 and ValorDesconto 3. For a
            // customer of the same company, the assertion below expects the 15.
            produto.Promocoes.Add(new Promocao { DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento, PorcDesconto = 15, ValorDesconto = 3, EmpresaFk = empresa });
            var deOutra = Item(produto, 20);
            Avaliar(new List<ItemCupomFiscal> { deOutra }, TipoVendaEnum.Televendas, new List<Promocao>(), empresaCliente: outraEmpresa);
            Assert.Equal(0, deOutra.Desconto);
            // Called directly, GetPromocaoProduto returns null for the other company's customer.
            Assert.Null(_aplicador.GetPromocaoProduto(Usuario(), outraEmpresa, new List<Promocao>(), p => new List<ViewItensCupomPromocaoSoftware>(), deOutra, produto, TipoVendaEnum.Televendas));
            var daMesma = Item(produto, 20);
            Avaliar(new List<ItemCupomFiscal> { daMesma }, TipoVendaEnum.Televendas, new List<Promocao>(), empresaCliente: empresa);
            Assert.Equal(15, daMesma.Desconto);
        }

        [Fact]
        public void PromocaoDeQuantidadeLimitada_ValeSoEnquantoHaSaldo()
        {
            var promocao = PromocaoPorTipo(TipoPromocaoEnum.ParaQualquerAtendimento, 10, quantidadeLimitada: 3);
            // The promotion is capped at 3 units, and item 90 has already used 2, so 1 unit is
            // left.
            _itensPromocaoLimitada[promocao.Id] = new List<ViewItensCupomPromocaoSoftware>
            {
                new ViewItensCupomPromocaoSoftware { IdItemCupom = 90, Quantidade = 2 }
            };

            var comSaldo = Item(NovoProduto(1), 10, 2);
            Avaliar(new List<ItemCupomFiscal> { comSaldo }, TipoVendaEnum.Balcão, new List<Promocao> { promocao });
            Assert.Equal(10, comSaldo.Desconto);
            Assert.Equal(promocao.Id, comSaldo.PromocaoId);
            // Only 1 of the 2 units falls under the promotion. The item records 1 applied unit and
            // shows "Restante promo: 1".
            Assert.Equal(1, comSaldo.QuantidadePromocaoAplicada);
            Assert.Equal("Restante promo: 1", comSaldo.DescricaoPromocaoLimitada);

            // Recording one more unit makes 2 + 1 = 3 used, so the next item gets no discount and
            // PromocaoId stays 0.
            _itensPromocaoLimitada[promocao.Id].Add(new ViewItensCupomPromocaoSoftware { IdItemCupom = 91, Quantidade = 1 });
            var semSaldo = Item(NovoProduto(2), 10, 2);
            Avaliar(new List<ItemCupomFiscal> { semSaldo }, TipoVendaEnum.Balcão, new List<Promocao> { promocao });
            Assert.Equal(0, semSaldo.Desconto);
            Assert.Equal(0, semSaldo.PromocaoId);
        }

        [Fact]
        public void DescontoMaximo_LimitaAPromocao()
        {
            var promocoes = new List<Promocao> { PromocaoPorTipo(TipoPromocaoEnum.ParaQualquerAtendimento, 20) };
            // The table caps ParaQualquerAtendimento at 8% and ApenasParaAtendimento at 15%.
            var descontosMaximos = new List<DescontoMaximo>
            {
                new DescontoMaximo { TipoDesconto = TipoPromocaoEnum.ParaQualquerAtendimento, Quantidade = 0, PorcDesconto = 8 }
            };

            descontosMaximos.Add(new DescontoMaximo { TipoDesconto = TipoPromocaoEnum.ApenasParaAtendimento, Quantidade = 0, PorcDesconto = 15 });

            var pelaTabela = Item(NovoProduto(1), 50);
            var peloProduto = Item(NovoProduto(2, descontoMaximo: 6), 50);
            // Promoção do próprio produto, sem máximo no produto: vale o máximo da tabela.
            var produtoComPromocao = NovoProduto(3);
            produtoComPromocao.Promocoes.Add(new Promocao { DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaAtendimento, PorcDesconto = 22 });
            var pelaPromocaoDoProduto = Item(produtoComPromocao, 40);
            Avaliar(new List<ItemCupomFiscal> { pelaTabela, peloProduto, pelaPromocaoDoProduto }, TipoVendaEnum.Balcão, promocoes, descontosMaximos: descontosMaximos);

            // 20% is capped to the table's 8%, giving 50 × 0.92 = 46. The product's own maximum of
            // 6 is used instead of the table's 8, giving 47. The product's 22% promotion is capped
            // at 15%, giving 40 × 0.85 = 34.
            Assert.Equal(8, pelaTabela.Desconto);
            Assert.Equal(46, pelaTabela.PrecoComDesconto);
            Assert.Equal(6, peloProduto.Desconto);
            Assert.Equal(47, peloProduto.PrecoComDesconto);
            Assert.Equal(15, pelaPromocaoDoProduto.Desconto);
            Assert.Equal(34, pelaPromocaoDoProduto.PrecoComDesconto);
        }

        [Fact]
        public void PrecoPorQuantidade_DaODescontoEmPercentualEObedeceAoMaximo()
        {
            // "2 por R$ 15" num item de R$ 10: desconto de 25%, abaixo do máximo de 30%.
            var produto = NovoProduto(1, descontoMaximo: 30);
            produto.Promocoes.Add(new Promocao
            {
                DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ParaQualquerAtendimento, Quantidade = 2, ValorPromocaoQuantidade = 15
            });
            var descontosMaximos = new List<DescontoMaximo>
            {
                new DescontoMaximo { TipoDesconto = TipoPromocaoEnum.ParaQualquerAtendimento, Quantidade = 2, PorcDesconto = 30 }
            };
            var item = Item(produto, 10, 2);

            Avaliar(new List<ItemCupomFiscal> { item }, TipoVendaEnum.Balcão, new List<Promocao>(), descontosMaximos: descontosMaximos);

            // Two units for 15 instead of 2 × 10 = 20 is 15 / 20 = 0.75, so the discount is 25%,
            // under the 30% maximum. The unit price becomes 7.50 and the total 15.
            Assert.Equal(25, item.Desconto);
            Assert.Equal(7.50m, item.PrecoComDesconto);
            Assert.Equal(15, item.TotalItem);
        }

        [Fact]
        public void PromocaoDoProdutoEPorQuantidade_ParaOfertaAoConsumidor()
        {
            var produto = NovoProduto(1);
            var simples = new Promocao { Id = 1, DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaAtendimento, PorcDesconto = 5 };
            var quantidade = new Promocao { Id = 2, DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaAtendimento, Quantidade = 3, ValorPromocaoQuantidade = 20 };
            produto.Promocoes.Add(quantidade);
            produto.Promocoes.Add(simples);
            var delivery = new Promocao { Id = 4, DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce, PorcDesconto = 8 };
            var deliveryQuantidade = new Promocao { Id = 5, DrogariaId = Loja.Id, TipoPromocao = TipoPromocaoEnum.ApenasParaDelivery_Televenda_WebEcommerce, Quantidade = 2, ValorPromocaoQuantidade = 15 };
            produto.Promocoes.Add(delivery);
            produto.Promocoes.Add(deliveryQuantidade);
            var porTipoTelevendas = new Promocao { Id = 3, TipoProdutoFk = Generico, TipoPromocao = TipoPromocaoEnum.ApenasParaFuncionariosEmpresaTeleAtendimento, Quantidade = 2 };
            var porTipo = new List<Promocao> { porTipoTelevendas };
            var item = Item(produto, 10);
            Func<Promocao, List<ViewItensCupomPromocaoSoftware>> semLimite = p => new List<ViewItensCupomPromocaoSoftware>();

            // At Balcão, GetPromocaoProduto returns the plain 5% promotion even though the
            // quantity promotion was added first. The offer method returns the quantity promotion.
            Assert.Same(simples, _aplicador.GetPromocaoProduto(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.Balcão));
            Assert.Same(quantidade, _aplicador.GetPromocaoPorQuantidadeParaOfertaAoConsumidor(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.Balcão));
            // No televendas sem empresa do cliente as promoções do produto não valem: fica a do tipo de produto.
            Assert.Same(porTipoTelevendas, _aplicador.GetPromocaoPorQuantidadeParaOfertaAoConsumidor(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.Televendas));
            Assert.Null(_aplicador.GetPromocaoProduto(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.Televendas));
            // E-commerce é tratado como delivery.
            Assert.Same(delivery, _aplicador.GetPromocaoProduto(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.E_Commerce));
            Assert.Same(deliveryQuantidade, _aplicador.GetPromocaoPorQuantidadeParaOfertaAoConsumidor(Usuario(), null, porTipo, semLimite, item, produto, TipoVendaEnum.E_Commerce));
        }

        [Fact]
        public void Fidelidade_FaixaPelasVendasDoPeriodo_DepoisAplicaNoFechamento()
        {
            // The two bands are 0 to 100 at 5% and 100.01 to 500 at 10%. Sales of 150 fall in the
            // second band, so the total is 20 × 0.9 = 18.
            var cliente = ClienteCom(FormaDescontoEnum.Fidelidade,
                new FaixaPromocaoCliente { ValorInicial = 0, ValorFinal = 100, Percentual = 5 },
                new FaixaPromocaoCliente { ValorInicial = 100.01m, ValorFinal = 500, Percentual = 10 });
            var item = Item(NovoProduto(1), 20);
            var itens = new List<ItemCupomFiscal> { item };

            Avaliar(itens, TipoVendaEnum.Balcão, new List<Promocao>(), cliente, vendasNoPeriodo: 150);
            Assert.Equal("10%|Total com desc.R$ 18,00", _descricoes.Last());

            // Sales of 900 lie beyond every band, and the assertion still expects the 10% text.
            Avaliar(itens, TipoVendaEnum.Balcão, new List<Promocao>(), cliente, vendasNoPeriodo: 900);
            Assert.Equal("10%|Total com desc.R$ 18,00", _descricoes.Last());

            var salvar = new List<ItemCashback>();
            // At checkout the customer's 10% is written to the item: PrecoComDescontoDoCliente 18
            // and Desconto 10.
            _aplicador.AplicarDescontoDoCliente(cliente, itens, () => { }, c => null, v => true, ref salvar);
            Assert.Equal(18, item.PrecoComDescontoDoCliente);
            Assert.Equal(10, item.Desconto);
        }

        [Fact]
        public void Cashback_MostraOSaldoEDescontaNoFechamento()
        {
            var cliente = ClienteCom(FormaDescontoEnum.Cashback);
            var saldo = new ItemCashback { Restante = 5 };
            var itens = new List<ItemCupomFiscal> { Item(NovoProduto(1), 12), Item(NovoProduto(2), 8) };

            Avaliar(itens, TipoVendaEnum.Balcão, new List<Promocao>(), cliente, cashback: new List<ItemCashback> { saldo });
            // A balance of 5 on items of 12 + 8 = 20 leaves a total of 15.
            Assert.Equal("Cashback - R$ 5,00|Total com desc.R$ 15,00", _descricoes.Last());

            var salvar = new List<ItemCashback>();
            _aplicador.AplicarDescontoDoCliente(cliente, itens, () => { }, c => new List<ItemCashback> { saldo }, v => false, ref salvar);

            // The whole balance of 5 comes off the first item: 12 − 5 = 7, and 5 / 12 = 41.666…,
            // shown as 41.67. The used ItemCashback is added to salvar with Restante 0.
            Assert.Equal(7, itens[0].PrecoComDescontoDoCliente);
            Assert.Equal(41.67m, itens[0].Desconto);
            Assert.Same(saldo, salvar.Single());
            Assert.Equal(0, saldo.Restante);

            // Saldo maior que o primeiro item: ele sai de graça e o resto abate o segundo.
            Avaliar(new List<ItemCupomFiscal> { Item(NovoProduto(1), 15), Item(NovoProduto(2), 14.50m) }, TipoVendaEnum.Balcão,
                new List<Promocao>(), cliente, cashback: new List<ItemCashback> { new ItemCashback { Restante = 22 } });
            // A balance of 22 on 15 + 14.50 = 29.50 leaves 7.50.
            Assert.Equal("Cashback - R$ 22,00|Total com desc.R$ 7,50", _descricoes.Last());
        }

        [Fact]
        public void ProdutoCategoriaTipo_PorProdutoOuPorTipoDeProduto()
        {
            var cliente = ClienteCom(FormaDescontoEnum.ProdutoCategoriaTipo);
            var porProduto = PromocaoCliente(15);
            porProduto.IdProduto = 1;
            _promocoesClientePorProduto.Add(porProduto);

            var item = Item(NovoProduto(1), 20);
            Avaliar(new List<ItemCupomFiscal> { item }, TipoVendaEnum.Balcão, new List<Promocao>(), cliente);
            // The customer's 15% for product 1 gives 20 × 0.85 = 17, and the description reads
            // "Desconto no produto|".
            Assert.Equal(15, item.Desconto);
            Assert.Equal(17, item.PrecoComDesconto);
            Assert.Equal("Desconto no produto|", _descricoes.Last());

            _promocoesClientePorProduto.Clear();
            var porTipo = PromocaoCliente(12);
            porTipo.IdTipoProduto = Generico.Id;
            _promocoesClientePorTipo.Add(porTipo);

            var outro = Item(NovoProduto(2), 50);
            Avaliar(new List<ItemCupomFiscal> { outro }, TipoVendaEnum.Balcão, new List<Promocao>(), cliente);
            // With only the by-type promotion left, 12% gives 50 × 0.88 = 44. Across the two
            // single-item calls, the grid counter reads 2.
            Assert.Equal(12, outro.Desconto);
            Assert.Equal(44, outro.PrecoComDesconto);
            Assert.Equal(2, _atualizacoesGrid);

            // Só para 2 unidades: a linha de 1 unidade do mesmo tipo fica sem desconto.
            porTipo.PorcDesconto = 8;
            porTipo.Quantidade = 2;
            var duas = Item(NovoProduto(3), 30, 2);
            var uma = Item(NovoProduto(4), 10);
            Avaliar(new List<ItemCupomFiscal> { duas, uma }, TipoVendaEnum.Balcão, new List<Promocao>(), cliente);
            Assert.Equal(8, duas.Desconto);
            Assert.Equal(0, uma.Desconto);
            Assert.Equal(10, uma.PrecoComDesconto);
        }

        [Fact]
        public void PercentualFixo_SoComVendaMinima()
        {
            var cliente = ClienteCom(FormaDescontoEnum.Desconto);
            // The customer gets a fixed 10%, but only on sales of at least 30.
            cliente.PromocaoClienteFk.PercentualFixo = 10;
            cliente.PromocaoClienteFk.ValorMinimoDaVenda = 30;

            Avaliar(new List<ItemCupomFiscal> { Item(NovoProduto(1), 20) }, TipoVendaEnum.Balcão, new List<Promocao>());
            _descricoes.Clear();
            Avaliar(new List<ItemCupomFiscal> { Item(NovoProduto(1), 20) }, TipoVendaEnum.Balcão, new List<Promocao>(), cliente);
            // A sale of 20 is under the 30 minimum, so no description starts with "10%".
            Assert.DoesNotContain(_descricoes, d => d.StartsWith("10%"));

            _descricoes.Clear();
            var item = Item(NovoProduto(1), 40);
            var itens = new List<ItemCupomFiscal> { item };
            Avaliar(itens, TipoVendaEnum.Balcão, new List<Promocao>(), cliente);
            // A sale of 40 reaches the minimum, so 10% gives 36.
            Assert.Equal("10%|Total com desc.R$ 36,00", _descricoes.Last());

            var salvar = new List<ItemCashback>();
            _aplicador.AplicarDescontoDoCliente(cliente, itens, () => { }, c => null, v => true, ref salvar);
            Assert.Equal(36, item.PrecoComDescontoDoCliente);
        }
    }
}
