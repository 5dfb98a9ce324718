/*
 * Checks how permission entries are built for a profile: one per table, report and view class that
 * GetClasses finds, plus specific permissions read from a semicolon-separated file, and how an
 * employee's profile gates access to a cadastro. Specific permissions already in the profile are
 * updated in place, and only the missing ones are returned as new.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Relatorios;
using WeltaVio.Dominio.Views;
using Xunit;

namespace WeltaVio.Tests
{
    // D7: catálogo de permissões (tabelas, relatórios e views com [ClasseTabela]) e permissões específicas.
    public class PermissoesTests
    {
        private static Perfil PerfilCom(params PerfilTabela[] tabelas)
        {
            // Builds a profile holding the given table entries; with no arguments its list is
            // empty.
            return new Perfil { NomePerfil = "Caixa", PerfilTabelas = tabelas.ToList() };
        }

        [Fact]
        public void GetClasses_ListaAsClassesComSeusNomesDeExibicao()
        {
            var classes = new GetClasses();

            var tabelas = classes.GetClassesTabelas(PerfilCom());
            Assert.Equal("Bancos", tabelas.Single(t => t.NomeTabela == nameof(Banco)).DisplayName);
            // The Entidade base class is not listed as a table of its own.
            Assert.DoesNotContain(tabelas, t => t.NomeTabela == nameof(Entidade));
            // With an empty profile every table entry is expected to allow alter, delete and
            // print.
            Assert.All(tabelas, t => Assert.True(t.Alterar && t.Excluir && t.Imprimir));

            var relatorios = classes.GetClassesRelatorios(PerfilCom());
            Assert.Equal("Relatório conferência de caixa", relatorios.Single(t => t.NomeTabela == nameof(ViewConferenciaCaixaReport)).DisplayName);
            Assert.All(relatorios, t => Assert.Equal("WeltaVio.Dominio.Relatorios", t.Namespace));

            var views = classes.GetClassesViews(PerfilCom());
            Assert.Equal("View para consulta de promoções", views.Single(t => t.NomeTabela == nameof(ViewPromocoesSoftware)).DisplayName);
        }

        [Fact]
        public void GetPermissoesEspecificas_NovaAtualizadaEArquivoAusente()
        {
            var existente = new PerfilTabela { NomeTabela = "CancelarVenda", Alterar = true };
            var perfil = PerfilCom(existente);
            var arquivo = Path.GetTempFileName();
            // The first line is a header and yields no entry; each other line holds name, display
            // name, group, a further text, then a flag and description for delete, for alter and
            // for print, and two more fields. Descriptions are padded with spaces to show they
            // come back trimmed.
            File.WriteAllLines(arquivo, new[]
            {
                "cabecalho",
                "CancelarVenda;Cancelar venda;Vendas;Operações de venda;true; pode excluir ;true; pode cancelar ;false; - ;1;Permissoes",
                "DarDesconto;Dar desconto;Vendas;Operações de venda;false; - ;true; acima do máximo ;false; - ;0;Permissoes"
            });
            try
            {
                // CancelarVenda is already in the profile, so only DarDesconto comes back as new.
                var novas = new GetClasses().GetPermissoesEspecificas(perfil, arquivo);

                var nova = novas.Single();
                Assert.Equal("DarDesconto", nova.NomeTabela);
                Assert.Equal("Dar desconto", nova.DisplayName);
                Assert.False(nova.Excluir);
                Assert.True(nova.Alterar);
                Assert.Equal("acima do máximo", nova.DescricaoAlterar);

                // The existing entry is updated from its line rather than duplicated.
                Assert.Equal("Cancelar venda", existente.DisplayName);
                Assert.Equal("Vendas", existente.Grupo);
                Assert.Equal("pode cancelar", existente.DescricaoAlterar);
            }
            finally
            {
                File.Delete(arquivo);
            }

            // Once the file is gone the call returns an empty list.
            Assert.Empty(new GetClasses().GetPermissoesEspecificas(perfil, arquivo));
        }

        [Fact]
        public void PodeAcessarCadastro_PeloPerfilDoFuncionario()
        {
            var funcionario = new Funcionario
            {
                PerfilFk = PerfilCom(new PerfilTabela { NomeTabela = "Banco", Alterar = true }, new PerfilTabela { NomeTabela = "Cliente", Alterar = false })
            };

            // Access needs an entry named after the type with Alterar set; an entry with Alterar
            // false, no entry at all, or a profile without entries each deny it.
            Assert.True(funcionario.PodeAcessarCadastro(typeof(Banco)));
            Assert.False(funcionario.PodeAcessarCadastro(typeof(Cliente)));
            Assert.False(funcionario.PodeAcessarCadastro(typeof(Produto)));
            Assert.False(new Funcionario { PerfilFk = new Perfil() }.PodeAcessarCadastro(typeof(Banco)));
        }
    }
}
