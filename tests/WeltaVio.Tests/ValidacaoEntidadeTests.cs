using System.ComponentModel;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Resources;
using Xunit;

namespace WeltaVio.Tests
{
    // D1: validação das entidades pelo indexador (IDataErrorInfo) da tela.
    public class ValidacaoEntidadeTests
    {
        [Fact]
        public void Indexador_DaMensagemParaCampoInvalidoEMarcadorParaValido()
        {
            IDataErrorInfo banco = new Banco { CodigoBanco = "", NomeFantasia = "Banco do Brasil" };

            Assert.Equal("O campo não pode ficar vazio.", banco["CodigoBanco"]);
            Assert.Equal(ImagesResource.AcceptSource, banco["NomeFantasia"]);

            IDataErrorInfo funcionario = new Funcionario { Cpf = "123.456.789-00" };
            Assert.Equal("CPF inválido.", funcionario["Cpf"]);
            ((Funcionario)funcionario).Cpf = "529.982.247-25";
            Assert.Equal(ImagesResource.AcceptSource, funcionario["Cpf"]);
        }
    }
}
