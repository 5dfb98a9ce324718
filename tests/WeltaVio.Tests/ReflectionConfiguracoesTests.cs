/*
 * Exercises reflection helpers that close a generic class over a type given by name and filter its
 * property descriptors by attribute kind, and the configuration classes whose flags carry
 * PropriedadeAtiva metadata and a Mudou change marker. Expected name lists are compared in order,
 * so the order the descriptors come back in is part of what is checked.
 */
using System.ComponentModel;
using System.Linq;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util.Reflection;
using WeltaVio.Wcf.Dominio.Util;
using Xunit;
using WcfModel = WeltaVio.Wcf.Dominio.Model;

namespace WeltaVio.Tests
{
    // D9: helpers de reflection; D10: flags de configuração com [PropriedadeAtiva] e Mudou.
    public class ReflectionConfiguracoesTests
    {
        [Fact]
        public void InvocarMetodoClasseGenerica_EAtributosPorTipo()
        {
            // Takes the full name of the type argument, the full name of the open generic class
            // and the name of the method to call; the result comes back as object and is cast to
            // the descriptor collection.
            var propriedades = (PropertyDescriptorCollection)new ClasseGenericaFactory().InvocarMetodoClasseGenerica(
                typeof(Banco).FullName, typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors");

            Assert.Equal(new[] { "CodigoBanco", "NomeFantasia" }, AttributesRetrieve.GetDataMemberAttributes(propriedades, TipoAtributoEnum.Validavel));
            // MemberName also takes the inherited Id and DataInclusao, after the type's own
            // members; Validavel keeps only the two validated fields, the same list
            // Banco.ValidatedProperties gives in the entity tests.
            Assert.Equal(new[] { "CodigoBanco", "RazaoSocial", "NomeFantasia", "Id", "DataInclusao" },
                         AttributesRetrieve.GetDataMemberAttributes(propriedades, TipoAtributoEnum.MemberName));

            // Como AutorizadorPbm e PerfilTabela pedem as suas.
            Assert.Equal(new[] { "NomeAutorizador", "PastaAplicativo", "PastaEnvio", "PastaResposta", "Usuario", "Senha" },
                         AttributesRetrieve.GetDataMemberAttributes(new ClasseGenericaReflection<AutorizadorPbm>().GetPropertyDescriptors(), TipoAtributoEnum.DataMemberEValidavel));
            // Each attribute kind selects a different subset: DataMemberEValidavel for the
            // authoriser, CampoValidavel for the profile entry.
            Assert.Equal(new[] { "NomeTabela", "DisplayName", "Namespace", "Excluir", "Alterar", "Imprimir" },
                         AttributesRetrieve.GetDataMemberAttributes(new ClasseGenericaReflection<PerfilTabela>().GetPropertyDescriptors(), TipoAtributoEnum.CampoValidavel));
        }

        [Fact]
        public void ConfiguracoesAtivas_PelosDescritoresEMudou()
        {
            var wcf = new WcfModel.Configuracoes();
            // Keeps only the properties that carry PropriedadeAtiva, pairing each name with its
            // attribute.
            var ativas = WcfModel.Configuracoes.GetPropertyDescriptors(wcf).Cast<PropertyDescriptor>()
                .Select(p => new { p.Name, Atributo = p.Attributes.OfType<PropriedadeAtivaAttribute>().FirstOrDefault() })
                .Where(p => p.Atributo != null).ToList();
            var tef = ativas.Single(p => p.Name == nameof(WcfModel.Configuracoes.TefAceitaMaisDeUmCartaoNaVenda)).Atributo;
            Assert.Equal(3, tef.Ordem);
            Assert.Equal("TEF para mais de um cartão", tef.Display);
            // EcfGenerica carries no such attribute, so it is not among the active flags.
            Assert.DoesNotContain(ativas, p => p.Name == nameof(WcfModel.Configuracoes.EcfGenerica));

            // Mudou starts false on a new instance and turns true after one flag is set.
            Assert.False(wcf.Mudou);
            wcf.TefAceitaMaisDeUmCartaoNaVenda = true;
            Assert.True(wcf.Mudou);

            var local = new Configuracoes();
            // Single fails if the attribute is missing from the property or appears more than
            // once.
            var atributo = TypeDescriptor.GetProperties(local)[nameof(Configuracoes.AtualizaProdutosNasOutrasLojas)].Attributes.OfType<PropriedadeAtivaAttribute>().Single();
            Assert.Equal("produto", atributo.Tags);
            Assert.Equal("#FFC7C7C7", atributo.Cor);
            Assert.False(local.Mudou);
            local.AtualizaContasClientesNasOutrasLojas = true;
            Assert.True(local.Mudou);
        }
    }
}
