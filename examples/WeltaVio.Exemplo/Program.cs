// Exemplo de uso da biblioteca contra o stand-in do servidor (stubs/WeltaVio.Stub).
// Uso: dotnet run --project examples/WeltaVio.Exemplo -- http://127.0.0.1:5080 [cnpj]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
using WeltaVio.WebApi.AcessoDados;
using WeltaVio.WebApi.AcessoDados.SharedUtil;

if (args.Length == 0)
{
    Console.Error.WriteLine("Uso: WeltaVio.Exemplo http://127.0.0.1:5080 [cnpj]");
    return 1;
}
var url = args[0];
var cnpj = args.Length > 1 ? args[1] : "11222333000181";
CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

// 1. Grava um banco pela BaseDao e lê de volta pelo Id que o servidor deu.
var dao = new BaseDao<Banco>(url);
var banco = new Banco { CodigoBanco = "104", NomeFantasia = "Caixa Econômica Federal" };
var salvo = JsonConvert.DeserializeObject<Banco>(dao.SaveOrUpdate(banco, JsonConvert.SerializeObject(banco)).Value);
var lido = JsonConvert.DeserializeObject<Banco>(dao.Get(salvo.Id));
Console.WriteLine($"Banco gravado com Id {salvo.Id} e lido de volta: {lido.CodigoBanco} - {lido.NomeFantasia}");

// 2. Configuração do CNPJ pelo serviço WCF REST (o cliente recebe host:porta, sem o http://).
var configuracoes = JsonConvert.DeserializeObject<WeltaVio.Wcf.Dominio.Model.Configuracoes>(
    new ConfigsDataClient(new Uri(url).Authority).GetConfiguracoesPorWebService(cnpj));
Console.WriteLine(configuracoes == null
    ? $"Nenhuma configuração para o CNPJ {cnpj}"
    : $"CNPJ {cnpj}: TEF com mais de um cartão = {configuracoes.TefAceitaMaisDeUmCartaoNaVenda}, POS = {configuracoes.HabilitaOpcaoPagamentoPos}");

// 3. Validação de um funcionário, campo a campo, como a tela faz.
IDataErrorInfo funcionario = new Funcionario { Nome = "Jo", Cpf = "111.111.111-11", Email = "joao@farmacia", Cep = "01310-100" };
Console.WriteLine("Validação do funcionário:");
foreach (var campo in new[] { "Nome", "Cpf", "Email", "Cep" })
    Console.WriteLine($"  {campo}: {funcionario[campo]}");

// 4. Promoção de 10% no tipo de produto, numa venda de balcão com dois itens.
var usuario = new Funcionario { Nome = "Ana", DrogariaFk = new Drogaria { Id = 1 } };
var medicamento = new TipoProduto { Id = 1 };
var promocoes = new List<Promocao> { new Promocao { TipoProdutoFk = medicamento, TipoPromocao = TipoPromocaoEnum.ParaQualquerAtendimento, PorcDesconto = 10 } };
var itens = new List<ItemCupomFiscal>();
foreach (var (id, descricao, preco, quantidade) in new[] { (1, "DIPIRONA 500MG", 8.90m, 2), (2, "PROTETOR SOLAR FPS 50", 59.90m, 1) })
{
    var produto = new Produto { Id = id, DescricaoCompleta = descricao, TipoProdutoFk = medicamento };
    produto.DadosProdutos.Add(new DadosProduto { DrogariaId = 1 });
    itens.Add(new ItemCupomFiscal { ProdutoFkParaTelaVenda = produto, ProdutoId = id, DescricaoItem = descricao, Preco = preco, PrecoComDesconto = preco, Quantidade = quantidade, Cancelado = "N" });
}
new AplicadorPromocoes().AvaliarTodasPromocoes(usuario, null, null, itens, TipoVendaEnum.Balcão,
    produto => promocoes, promocao => new List<ViewItensCupomPromocaoSoftware>(), () => { }, lista => { },
    null, null, null, null, null, Console.WriteLine, new List<DescontoMaximo>(), false, false);
Console.WriteLine("Venda com promoção:");
foreach (var item in itens)
    Console.WriteLine($"  {item.Quantidade} x {item.DescricaoItemGrid}: {item.Preco:C} - {item.Desconto}% = {item.TotalItem:C}");
Console.WriteLine($"  Total: {itens.Sum(i => i.TotalItem):C}");
return 0;
