/*
 * Builds lists of PerfilTabela permission entries from two sources: reflection over the running
 * assembly and a semicolon-separated text file. The three scanning methods differ only in the
 * namespace they match. Each matching type that carries ClasseTabelaAttribute becomes one entry
 * named after the type, with DisplayName copied from the attribute and Excluir, Alterar and
 * Imprimir set to true. The file reader either enriches entries already held by the given Perfil
 * or returns new entries for tables the profile lacks. The class keeps no state, so its methods
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using WeltaVio.Dominio.ModelosTabelas;


namespace WeltaVio.Dominio.Atributos
{
    public class GetClasses
    {
        
        /// <summary>
        /// The namespace is matched by exact string equality, so types in deeper sub-namespaces are
        /// skipped. With the types shown here, Telefone, TipoProduto and UnidadeComercial carry
        /// ClasseTabela and are returned. TotalizadorParcial, ValeCompra and the enums have no such
        /// attribute and are left out. The method returns an empty list, not null, when nothing
        /// matches.
        /// </summary>
        public IList<PerfilTabela> GetClassesTabelas(Perfil perfil)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            List<KeyValuePair<string, string>> listaClasses = new List<KeyValuePair<string, string>>();
            
            IList<PerfilTabela> listaPerfilTabela = new List<PerfilTabela>();

            foreach (var type in assembly.GetTypes())
            {
                
                if (type.Namespace == "WeltaVio.Dominio.ModelosTabelas")
                {
                    var attributes = Attribute.GetCustomAttributes(type);

                    PerfilTabela perfilTabela = new PerfilTabela();
                    
                    perfilTabela.NomeTabela = type.Name;
                    perfilTabela.Namespace = type.Namespace;

                    
                    // Every reflected entry starts with all three permissions granted, and this
                    // method never narrows them.
                    perfilTabela.Excluir = true;
                    perfilTabela.Alterar = true;
                    perfilTabela.Imprimir = true;
                    

                    // The entry is added only inside this loop, when the attribute is found. A
                    // type without ClasseTabela is built and then dropped.
                    foreach (var attribute in attributes)
                    {
                        if (attribute is Util.Attributes.ClasseTabelaAttribute)
                        {

                            perfilTabela.DisplayName = ((Util.Attributes.ClasseTabelaAttribute) attribute).DisplayName;
                            listaPerfilTabela.Add(perfilTabela);
                            
                        }

                        
                    }
                }
            }

            return listaPerfilTabela;
        }



        /// <summary>
        /// Runs the same scan as GetClassesTabelas, over the Relatorios namespace.
        /// </summary>
        public IList<PerfilTabela> GetClassesRelatorios(Perfil perfil)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            List<KeyValuePair<string, string>> listaClasses = new List<KeyValuePair<string, string>>();

            IList<PerfilTabela> listaPerfilTabela = new List<PerfilTabela>();

            foreach (var type in assembly.GetTypes())
            {

                if (type.Namespace == "WeltaVio.Dominio.Relatorios")
                {
                    var attributes = Attribute.GetCustomAttributes(type);

                    PerfilTabela perfilTabela = new PerfilTabela();

                    perfilTabela.NomeTabela = type.Name;
                    perfilTabela.Namespace = type.Namespace;


                    perfilTabela.Excluir = true;
                    perfilTabela.Alterar = true;
                    perfilTabela.Imprimir = true;


                    foreach (var attribute in attributes)
                    {
                        if (attribute is Util.Attributes.ClasseTabelaAttribute)
                        {

                            perfilTabela.DisplayName = ((Util.Attributes.ClasseTabelaAttribute)attribute).DisplayName;
                            listaPerfilTabela.Add(perfilTabela);

                        }

                    }
                }
            }

            return listaPerfilTabela;
        }

        /// <summary>
        /// Runs the same scan, over the Views namespace.
        /// </summary>
        public IList<PerfilTabela> GetClassesViews(Perfil perfil)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            List<KeyValuePair<string, string>> listaClasses = new List<KeyValuePair<string, string>>();

            IList<PerfilTabela> listaPerfilTabela = new List<PerfilTabela>();

            foreach (var type in assembly.GetTypes())
            {

                if (type.Namespace == "WeltaVio.Dominio.Views")
                {
                    var attributes = Attribute.GetCustomAttributes(type);

                    PerfilTabela perfilTabela = new PerfilTabela();

                    perfilTabela.NomeTabela = type.Name;
                    perfilTabela.Namespace = type.Namespace;


                    perfilTabela.Excluir = true;
                    perfilTabela.Alterar = true;
                    perfilTabela.Imprimir = true;


                    foreach (var attribute in attributes)
                    {
                        if (attribute is Util.Attributes.ClasseTabelaAttribute)
                        {

                            perfilTabela.DisplayName = ((Util.Attributes.ClasseTabelaAttribute)attribute).DisplayName;
                            listaPerfilTabela.Add(perfilTabela);

                        }

                    }
                }
            }
    
            return listaPerfilTabela;
        }
        
        /// <summary>
        /// Each line is split on ';'. Field 0 is the table name and field 1 the display name.
        /// Fields 2 and 3 hold the group and its description. Fields 4, 6 and 8 hold the Excluir,
        /// Alterar and Imprimir flags, and fields 5, 7 and 9 their descriptions. Field 10 is a
        /// feature flag and field 11 the namespace. A missing file yields an empty list.
        /// </summary>
        public IList<PerfilTabela> GetPermissoesEspecificas(Perfil perfil, string pathArquivoPermissao)
        {
            if (!File.Exists(pathArquivoPermissao))
                return new List<PerfilTabela>();

            var lines = File.ReadAllLines(pathArquivoPermissao);
            IList<PerfilTabela> lista = new List<PerfilTabela>();
            foreach (string line in lines)
            {
                var value = line.Split(new[] {';'});
                // A line with no ';', including an empty line, splits into one field and is
                // skipped. Any other line is indexed up to field 11 below, so it needs twelve
                // fields or it throws IndexOutOfRangeException.
                if (value.Count() == 1)
                {
                    continue;
                }


                bool feature;
                // Only the exact text "1" counts as set. Values such as "true" or " 1" read as
                // false.
                feature = value[10] == "1";
                // Matches the profile's existing entries by table name, case-sensitively; if names
                // repeat, the first match wins.
                var bdPermissao = perfil.PerfilTabelas.FirstOrDefault(p => p.NomeTabela == value[0]);
                if (bdPermissao != null)
                {
                    // An existing entry is changed in place, and only when the feature flag is
                    // set. Only its texts and namespace change: its permission booleans stay as
                    // they are, and it is not added to the returned list.
                    if (feature)
                    {
                        bdPermissao.NomeTabela = value[0];
                        bdPermissao.Namespace = value[11];
                        bdPermissao.Grupo = value[2];
                        bdPermissao.DescricaoGrupo = value[3];
                        bdPermissao.DescricaoExcluir = value[5].Trim();
                        bdPermissao.DescricaoAlterar = value[7].Trim();
                        bdPermissao.DescricaoImprimir = value[9].Trim();
                        bdPermissao.DisplayName = value[1];
                    }
                }
                else
                {
                    // Each table the profile lacks becomes a new entry, whatever the feature flag
                    // says. Its flags come from bool.Parse, which accepts True or False in any
                    // case and throws FormatException on "1". For example, fields 4, 6 and 8
                    // reading true, false and TRUE give Excluir true, Alterar false and Imprimir
                    // true.
                    PerfilTabela perfilTabela = new PerfilTabela();
                    perfilTabela.NomeTabela = value[0];
                    perfilTabela.Namespace = value[11];
                    perfilTabela.Grupo = value[2];
                    perfilTabela.DescricaoGrupo = value[3];
                    perfilTabela.Excluir = bool.Parse(value[4]);
                    perfilTabela.DescricaoExcluir = value[5].Trim();
                    perfilTabela.Alterar = bool.Parse(value[6]);
                    perfilTabela.DescricaoAlterar = value[7].Trim();
                    perfilTabela.Imprimir = bool.Parse(value[8]);
                    perfilTabela.DescricaoImprimir = value[9].Trim();
                    perfilTabela.DisplayName = value[1];
                    lista.Add(perfilTabela);
                }

            }
            return lista;
        }
    }
}
