/*
 * Starts the ServidorWeltaVio web app on a loopback port with records loaded from a temporary JSON
 * file, exposes its address as Url, and stops it in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using WeltaVio.Stub;

namespace WeltaVio.Tests
{
    /// <summary>
    /// Sobe o stand-in do servidor numa porta livre de 127.0.0.1 com os registros de um arquivo JSON.
    /// </summary>
    public sealed class ServidorFixture : IDisposable
    {
        private readonly WebApplication _app;

        public string Url { get; }

        public ServidorFixture()
        {
            var arquivo = Path.GetTempFileName();
            // Records are grouped under a table or view name, each holding an array of rows.
            File.WriteAllText(arquivo, @"{
  ""Configuracoes"": [ { ""Cnpj"": ""11222333000181"", ""NaoExibeValorFpNoCaixa"": true, ""TefAceitaMaisDeUmCartaoNaVenda"": true } ],
  ""Cliente"": [ { ""Cnpj"": ""11222333000181"", ""RazaoSocial"": ""Drogaria Central Ltda"", ""Uf"": ""SP"" } ],
  ""ViewItensCupomPromocaoSoftware"": [
    { ""IdItemCupom"": 1, ""IdPromocao"": 7, ""Quantidade"": 2 },
    { ""IdItemCupom"": 2, ""IdPromocao"": 8, ""Quantidade"": 1 } ]
}");
            // Port 0 lets the operating system choose a free port, so the real address is only
            // known from Urls after StartAsync.
            _app = ServidorWeltaVio.Criar("http://127.0.0.1:0", arquivo);
            _app.StartAsync().GetAwaiter().GetResult();
            Url = _app.Urls.First();
            // The file is deleted once the app has started, so Criar or StartAsync must have read
            // it by then.
            File.Delete(arquivo);
        }

        public void Dispose()
        {
            // Blocks until the server has stopped; the fixture owns the app it created.
            _app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
