/*
 * Checks, against a temporary config file, that XmlHandlerClass reads and writes values by name in
 * both connectionStrings and appSettings, and that a read fails with a wrapped exception once the
 * file is gone.
 */
using System;
using System.IO;
using WeltaVio.Dominio;
using Xunit;

namespace WeltaVio.Tests
{
    // D8: leitura e gravação de valores do App.config.
    public class XmlHandlerTests
    {
        [Fact]
        public void GetValorESetValor_NoArquivoDeConfiguracao()
        {
            var arquivo = Path.GetTempFileName();
            // The file holds one connection string, looked up by name, and two settings, looked up
            // by key.
            File.WriteAllText(arquivo, @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <connectionStrings>
    <add name=""WeltaVio"" connectionString=""Server=servidor;Database=weltavio"" providerName=""Npgsql"" />
  </connectionStrings>
  <appSettings>
    <add key=""ShowDataError"" value=""false"" />
    <add key=""HoraBackup"" value=""22:00"" />
  </appSettings>
</configuration>");
            try
            {
                Assert.Equal("Server=servidor;Database=weltavio", XmlHandlerClass.GetValor("WeltaVio", arquivo));
                Assert.Equal("false", XmlHandlerClass.GetValor("ShowDataError", arquivo));
                // An absent name yields an empty string, not an exception.
                Assert.Equal("", XmlHandlerClass.GetValor("NaoExiste", arquivo));

                XmlHandlerClass.SetValor("HoraBackup", "03:30", arquivo);
                // Passing null leaves the stored value untouched, so "false" is still read back
                // below.
                XmlHandlerClass.SetValor("ShowDataError", null, arquivo);
                Assert.Equal("03:30", XmlHandlerClass.GetValor("HoraBackup", arquivo));
                Assert.Equal("false", XmlHandlerClass.GetValor("ShowDataError", arquivo));

                XmlHandlerClass.SetValor("WeltaVio", "Server=outro;Database=weltavio", arquivo);
                Assert.Equal("Server=outro;Database=weltavio", XmlHandlerClass.GetValor("WeltaVio", arquivo));
                // Rewriting a connection string must keep the element's other attributes, such as
                // providerName.
                Assert.Contains("providerName=\"Npgsql\"", File.ReadAllText(arquivo));
            }
            finally
            {
                // Removed even when an assert fails.
                File.Delete(arquivo);
            }

            // The file was deleted above, so this read must throw a plain Exception with this
            // message prefix.
            var erro = Assert.Throws<Exception>(() => XmlHandlerClass.GetValor("ShowDataError", arquivo));
            Assert.StartsWith("Erro ao buscar dados de App.config.", erro.Message);
        }
    }
}
