/*
 * Checks entity validation as a screen sees it: the IDataErrorInfo indexer gives a message for an
 * invalid field and the accept image source for a valid one, IsValid-style properties fold every
 * field into one flag, and list setters raise PropertyChanged. Messages from the indexer carry no
 * prefix, while GetValidationError called through Entidade does.
 */
using System.Collections.Generic;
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

            // An empty CodigoBanco gets the empty-field message; a filled NomeFantasia returns the
            // accept image rather than null.
            Assert.Equal("O campo não pode ficar vazio.", banco["CodigoBanco"]);
            Assert.Equal(ImagesResource.AcceptSource, banco["NomeFantasia"]);

            IDataErrorInfo funcionario = new Funcionario { Cpf = "123.456.789-00" };
            // The check digits don't match, so the CPF is rejected; a number whose digits match
            // clears the error.
            Assert.Equal("CPF inválido.", funcionario["Cpf"]);
            ((Funcionario)funcionario).Cpf = "529.982.247-25";
            Assert.Equal(ImagesResource.AcceptSource, funcionario["Cpf"]);

            // O DDD fica no próprio campo: o número do celular vem sozinho.
            IDataErrorInfo telefone = new Telefone { TipoTelefone = TipoTelefoneEnum.Celular, Ddd = "21", NumeroTelefone = "99876-5432" };
            // The mobile number is accepted without an area code because Ddd is filled separately.
            Assert.Equal(ImagesResource.AcceptSource, telefone["NumeroTelefone"]);
        }

        [Fact]
        public void IsValid_VerdadeiroComTodosOsCamposValidosEFalsoComUmInvalido()
        {
            var cfop = new Cfop { CodigoCfop = "5405", NomeCfop = "Venda com ST", DescricaoCfop = "Venda de mercadoria com ST" };
            Assert.True(cfop.IsValid);
            // A one-letter NomeCfop is below the three-character minimum, so IsValid turns false.
            cfop.NomeCfop = "V";
            Assert.False(cfop.IsValid);

            var pbm = new Pbm { NomePbm = "Farmácia Popular", AutorizadorPbmFk = new AutorizadorPbm() };
            Assert.True(pbm.IsValid);
            // The authoriser reference is required; clearing it invalidates the PBM.
            pbm.AutorizadorPbmFk = null;
            Assert.False(pbm.IsValid);

            var dependente = new Cliente { Nome = "Maria", DataNascimento = new System.DateTime(2010, 5, 4), Sexo = SexoEnum.F, Email = "maria@farmacia.com.br" };
            Assert.True(dependente.IsDependenteValid);
            // Two letters fail the same minimum for a dependent's name.
            dependente.Nome = "Ma";
            Assert.False(dependente.IsDependenteValid);
        }

        [Fact]
        public void GetValidationError_PelaEntidadeEPeloNomeDoCampo()
        {
            Entidade softwareHouse = new SoftwareHouse { Cnpj = "11.222.333/0001-00" };
            // Through the Entidade reference the message carries the 'Erro!' prefix; this CNPJ's
            // last check digit is wrong.
            Assert.Equal("Erro! CNPJ inválido.", softwareHouse.GetValidationError("Cnpj"));

            IDataErrorInfo componente = new AtivoImobilizado { TipoMercadoria = TipoMercadoriaEnum.Componente };
            // For a component AtivoImobilizadoFk is required; until it is set the indexer asks to
            // select an item.
            Assert.Equal("Selecione um item.", componente["AtivoImobilizadoFk"]);
            ((AtivoImobilizado)componente).AtivoImobilizadoFk = new AtivoImobilizado();
            Assert.Equal(ImagesResource.AcceptSource, componente["AtivoImobilizadoFk"]);

            var lote = new DadosLoteProduto { DataFabricacao = new System.DateTime(2026, 1, 10), DataValidade = new System.DateTime(2028, 1, 10) };
            // An unset DataEntradaSaida is rejected; one between DataFabricacao and DataValidade
            // is accepted.
            Assert.Equal("Data inválida.", ((IDataErrorInfo)lote)["DataEntradaSaida"]);
            lote.DataEntradaSaida = new System.DateTime(2026, 12, 1);
            Assert.Equal(ImagesResource.AcceptSource, ((IDataErrorInfo)lote)["DataEntradaSaida"]);
        }

        [Fact]
        public void TrocarALista_AvisaATelaPeloNomeDaPropriedade()
        {
            var avisos = new List<string>();
            var promocao = new PromocaoCliente();
            promocao.PropertyChanged += (s, e) => avisos.Add(e.PropertyName);
            promocao.FaixasPromocaoCliente = new List<FaixaPromocaoCliente>();
            var pedido = new FarmaciasAppPedido();
            pedido.PropertyChanged += (s, e) => avisos.Add(e.PropertyName);
            pedido.ItensPedido = new List<FarmaciasAppItemPedido>();

            // Each list setter raises PropertyChanged once with its own property name, in the
            // order the lists were set.
            Assert.Equal(new[] { "FaixasPromocaoCliente", "ItensPedido" }, avisos);
        }

        [Fact]
        public void ValidatedProperties_VemDoAtributoValidavel()
        {
            // The list matches the names Validavel selects in the reflection test.
            Assert.Equal(new List<string> { "CodigoBanco", "NomeFantasia" }, new Banco().ValidatedProperties);

            // Produto soma às suas as propriedades validáveis de DadosProduto e o código de barras.
            var produto = new Produto().ValidatedProperties;
            Assert.Contains("DescricaoCompleta", produto);
            Assert.Contains("PrecoVenda", produto);
            // CodBarra comes last, after the properties gathered from Produto and DadosProduto.
            Assert.Equal("CodBarra", produto[produto.Count - 1]);
        }

        [Fact]
        public void IsValidEntregador_ExigeOsCamposDoEntregador()
        {
            var entregador = new Funcionario
            {
                CodigoFuncionario = 7, Nome = "João Entregador", Cpf = "529.982.247-25", Endereco = "Rua das Flores, 10",
                Celular = "(11) 98765-4321", Email = "joao@farmacia.com.br", SenhaUsuarioCadastro = "s3nh4",
                ConfirmarSenhaUsuarioCadastro = "s3nh4", PerfilFk = new Perfil(), DrogariaFk = new Drogaria()
            };
            // Each required field holds a valid value, including a matching password and
            // confirmation and non-null profile and drogaria references.
            Assert.True(entregador.IsValidEntregador);

            entregador.ConfirmarSenhaUsuarioCadastro = "outra";
            // A confirmation that differs from the password is enough to fail the whole check, and
            // it gets its own message.
            Assert.False(entregador.IsValidEntregador);
            Assert.Equal("A senha confirmada está incorreta.", ((IDataErrorInfo)entregador)["ConfirmarSenhaUsuarioCadastro"]);
        }
    }
}
