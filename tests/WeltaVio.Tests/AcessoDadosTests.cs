using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Views;
using WeltaVio.WebApi.AcessoDados;
using Xunit;
using WcfModel = WeltaVio.Wcf.Dominio.Model;

namespace WeltaVio.Tests
{
    // A1-A3: acesso a dados contra o stand-in do servidor (stubs/).
    public class AcessoDadosTests : IClassFixture<ServidorFixture>
    {
        /// <summary>
        /// xUnit creates one fixture instance for the whole class, so every test here talks to the
        /// same server.
        /// </summary>
        private readonly ServidorFixture _servidor;

        public AcessoDadosTests(ServidorFixture servidor)
        {
            _servidor = servidor;
        }

        /// <summary>
        /// The method fails unless SaveOrUpdate reports success in Key, and it rebuilds the entity
        /// from the JSON in Value. That returned copy carries the Id the server assigned, so
        /// callers must use it and not the object they passed in.
        /// </summary>
        private static Banco Salvar(BaseDao<Banco> dao, Banco banco)
        {
            var retorno = dao.SaveOrUpdate(banco, JsonConvert.SerializeObject(banco));
            Assert.True(retorno.Key);
            return JsonConvert.DeserializeObject<Banco>(retorno.Value);
        }

        [Fact]
        public void BaseDao_SalvaLeFiltraEExclui()
        {
            var dao = new BaseDao<Banco>(_servidor.Url);
            var brasil = Salvar(dao, new Banco { CodigoBanco = "001", NomeFantasia = "Banco do Brasil" });
            var itau = Salvar(dao, new Banco { CodigoBanco = "341", NomeFantasia = "Itaú" });
            Assert.NotEqual(0, brasil.Id);
            Assert.NotEqual(brasil.Id, itau.Id);

            Assert.Equal("Banco do Brasil", JsonConvert.DeserializeObject<Banco>(dao.Get(brasil.Id)).NomeFantasia);
            // Test also takes a second argument, 5 here; the assertion only checks that the record
            // with this id comes back.
            Assert.Equal("341", JsonConvert.DeserializeObject<Banco>(dao.Test(itau.Id, 5)).CodigoBanco);

            itau.RazaoSocial = "Itaú Unibanco S.A.";
            // Saving an object that already has an Id updates that record and keeps the same Id,
            // instead of creating a new one.
            Assert.Equal(itau.Id, Salvar(dao, itau).Id);

            var porWhere = JsonConvert.DeserializeObject<List<Banco>>(dao.FindAll("CodigoBanco = '341'", null));
            Assert.Equal("Itaú Unibanco S.A.", porWhere.Single().RazaoSocial);
            // An empty filter string and a null filter both return every record, so the result
            // holds at least the two banks saved above.
            Assert.True(JsonConvert.DeserializeObject<List<Banco>>(dao.FindAll("", null)).Count >= 2);
            Assert.True(JsonConvert.DeserializeObject<List<Banco>>(dao.FindFirst(null, null)).Count >= 2);
            // The values here are unquoted and joined with "and", and the result must still be
            // only the first bank.
            Assert.Equal(brasil.Id, JsonConvert.DeserializeObject<List<Banco>>(dao.FindFirst("NomeFantasia = Banco do Brasil and CodigoBanco = 001", null)).Single().Id);
            // Both calls use the action name "where". FindCustom sends an array of conditions, and
            // ParameterlessPostAndGet sends a JSON body.
            Assert.Equal(itau.Id, JsonConvert.DeserializeObject<List<Banco>>(dao.FindCustom("where", new[] { "CodigoBanco = \"341\"" })).Single().Id);
            Assert.Equal(brasil.Id, JsonConvert.DeserializeObject<List<Banco>>(dao.ParameterlessPostAndGet("where", "{\"CodigoBanco\":\"001\"}")).Single().Id);

            dao.Delete(brasil);
            // Once the record is deleted, Get raises a WebException, and its HttpWebResponse
            // carries the server's 404.
            var erro = Assert.Throws<WebException>(() => dao.Get(brasil.Id));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)erro.Response).StatusCode);
        }

        [Fact]
        public async Task BaseDao_SaveOrUpdate_ServidorQueRespondeCreated()
        {
            var builder = WebApplication.CreateSlimBuilder();
            // Port 0 makes the OS choose a free port, so the real address is read from app.Urls
            // only after StartAsync.
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            var app = builder.Build();
            // Every POST to /api/Banco gets 201 with a body holding Id 5. The test therefore shows
            // that SaveOrUpdate treats Created as success and returns that body as Value.
            app.MapPost("/api/Banco", () => Results.Created("/api/Banco/5", new { Id = 5, CodigoBanco = "237" }));
            await app.StartAsync();
            try
            {
                var retorno = new BaseDao<Banco>(app.Urls.First()).SaveOrUpdate(new Banco(), "{\"CodigoBanco\":\"237\"}");
                Assert.True(retorno.Key);
                Assert.Equal(5, JsonConvert.DeserializeObject<Banco>(retorno.Value).Id);
            }
            finally
            {
                // Stopping in finally frees the listener even when an assertion fails.
                await app.StopAsync();
            }
        }

        [Fact]
        public void BaseViewDao_FindAllComESemWhere()
        {
            var dao = new BaseViewDao<ViewItensCupomPromocaoSoftware>(_servidor.Url);

            // Without a filter the view has two rows, and filtering by IdPromocao = 7 leaves
            // exactly one, with Quantidade 2.
            Assert.Equal(2, JsonConvert.DeserializeObject<List<ViewItensCupomPromocaoSoftware>>(dao.FindAll(null, null)).Count);
            var daPromocao = JsonConvert.DeserializeObject<List<ViewItensCupomPromocaoSoftware>>(dao.FindAll("IdPromocao = 7", null));
            Assert.Equal(2, daPromocao.Single().Quantidade);
        }

        [Fact]
        public void ConfiguracoesEClienteDoCnpj_PelosServicosWcfRest()
        {
            var host = _servidor.Url.Replace("http://", "");

            var configuracoes = JsonConvert.DeserializeObject<WcfModel.Configuracoes>(new ConfigsDataClient(host).GetConfiguracoesPorWebService("11222333000181"));
            Assert.True(configuracoes.NaoExibeValorFpNoCaixa);
            Assert.True(configuracoes.TefAceitaMaisDeUmCartaoNaVenda);
            Assert.False(configuracoes.LoginAutomatico);

            var cliente = JsonConvert.DeserializeObject<WcfModel.Cliente>(new UserDataClient(host).GetConfiguracoesPorWebService("11222333000181"));
            Assert.Equal("Drogaria Central Ltda", cliente.RazaoSocial);

            // For a CNPJ the server has no data for, the returned JSON deserializes to null.
            Assert.Null(JsonConvert.DeserializeObject<WcfModel.Configuracoes>(new ConfigsDataClient(host).GetConfiguracoesPorWebService("99888777000166")));
        }
    }
}
