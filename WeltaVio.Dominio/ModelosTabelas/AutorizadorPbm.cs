/*
 * Holds the settings of one PBM authorizer and validates them for data binding through
 * IDataErrorInfo. PastaAplicativo stores several application folders as one semicolon-separated
 * string, and Caminhos converts it to numbered CaminhoAplicativo items and back, so both views
 * share that one field. GetPathValido hands those paths to ValidFpPath.GetValidPath. Validation
 * finds the properties marked both DataMember and Validavel by reflection and checks each one
 * through GetValidationError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Reflection;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(AutorizadorPbm))]
    [DataContract]
    [ClasseTabela("Autorizadores de PBM")]
    public class AutorizadorPbm : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed label, not any field value.
        /// </summary>
        public override string ToString()
        {
            return "Autorizador Pbm";
        }

        #region DataMembers

        [DataMember]
        [Validavel]
        [DataGridHeader("Nome Autorizador", 150)]
        public string NomeAutorizador { get; set; }

        [DataMember]
        [Validavel]
        public string PastaAplicativo { get; set; }

        /// <summary>
        /// Only PastaAplicativo is serialized, because this property is not a DataMember. It is
        /// rebuilt from that string on every read, so editing the returned list changes nothing
        /// until the list is assigned back.
        /// </summary>
        public List<CaminhoAplicativo> Caminhos
        {
            get
            {
                if (PastaAplicativo == null) return new List<CaminhoAplicativo>();
                // Example: "C:\a;D:\b" gives the items {1, C:\a} and {2, D:\b}. An empty string
                // gives one item with an empty Caminho, because Split returns at least one
                // element.
                var paths = PastaAplicativo.Split(';');
                if (paths.Any())
                {
                    var caminhos = new List<CaminhoAplicativo>();
                    var index = 1;
                    foreach (var path in paths)
                    {
                        caminhos.Add(new CaminhoAplicativo { Id = index++, Caminho = path });
                    }
                    return caminhos;
                }
                return new List<CaminhoAplicativo> { new CaminhoAplicativo { Id = 1, Caminho = PastaAplicativo } };
            }
            set
            {
                // Joins the paths in list order with ';' and adds no trailing separator. An empty
                // list stores "" rather than null, and value must not be null because the foreach
                // would throw. While the result is still empty, the next path is appended without
                // a separator, so leading empty entries vanish: ["", "x"] stores "x".
                var pathsConcat = "";
                foreach (var caminhoAplicativo in value)
                {
                    if (String.IsNullOrEmpty(pathsConcat))
                        pathsConcat += caminhoAplicativo.Caminho;
                    else pathsConcat = pathsConcat + ";" + caminhoAplicativo.Caminho;
                }
                PastaAplicativo = pathsConcat;
            }
        }

        /// <summary>
        /// Copies each path, in stored order, into a plain string list and returns the result of
        /// ValidFpPath.GetValidPath for that list.
        /// </summary>
        public string GetPathValido()
        {
            var paths = new List<string>();
            if (Caminhos == null) return null;
            Caminhos.ForEach(c => paths.Add(c.Caminho));
            var path = ValidFpPath.GetValidPath(paths);
            return path;
        }

        [DataMember]
        [Validavel]
        public string PastaEnvio { get; set; }

        [DataMember]
        [Validavel]
        public string PastaResposta { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Usuario", 150)]
        public string Usuario { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Senha", 150)]
        public string Senha { get; set; }

        /// <summary>
        /// UsuarioSenhaValido, Autentica, HabilitarItens and the two enums are not Validavel, so
        /// IsValid does not check them.
        /// </summary>
        [DataMember]
        public bool UsuarioSenhaValido { get; set; }

        [DataMember]
        public string Autentica { get; set; }

        [DataMember]
        public bool HabilitarItens { get; set; }

        [DataMember]
        public EnumAmbiente Ambiente { get; set; }

        [DataMember]
        public EnumCredenciamento Credenciamento { get; set; }

        #endregion DataMembers

        #region IDataErrorInfo Members

        /// <summary>
        /// Binding calls this once per column. The message comes from GetValidationError, and an
        /// empty string means no error.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// The object-level error is always null, so every message is reported per property.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Stops at the first property whose message is not empty. Each read repeats the reflection
        /// in ValidatedProperties.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                foreach (var knownProperty in ValidatedProperties)
                    if (GetValidationError(knownProperty) != "")
                        return false;

                return true;
            }
        }

        #endregion IDataErrorInfo Members

        #region Metodos Privados

        /// <summary>
        /// Retorna os propertysNames(Nomes das colunas) das propriedades(Atributos) que estão com o atributoDataMember e Validavel setados
        /// </summary>
        private List<string> ValidatedProperties
        {
            // Closes ClasseGenericaReflection<T> over the runtime type, so a subclass gets its own
            // descriptors, and then filters them down to the properties marked DataMember and
            // Validavel.
            get
            {
                var reflec = new ClasseGenericaFactory();
                var propertyDescriptorCollection =
                    ((PropertyDescriptorCollection)
                     reflec.InvocarMetodoClasseGenerica(GetType().FullName,
                                                        typeof(ClasseGenericaReflection<>).FullName,
                                                        "GetPropertyDescriptors",
                                                        null));
                var listDataMemberAttrValidavel = AttributesRetrieve.GetDataMemberAttributes(propertyDescriptorCollection, TipoAtributoEnum.DataMemberEValidavel);
                return listDataMemberAttrValidavel;
            }
        }

        /// <summary>
        /// Método utilizado para fazer as validaçãoes em si.
        /// Comparar o propertyName com o campo específico que vai ser validado e atriubir a ele a variável validaComp.
        /// OBS.: Caso o Campo que vai ser validado seja passado uma instância de objeto, as validações de acordo com o Enum TipoValidacao vão ser feitas nos campo passados dentro desse objeto.
        /// Então NUNCA passe uma instancia de objeto, caso queira fazer as validações do objeto, passe o propertyName do objeto e faça as validações.
        /// Ex.: Usem public PessoaFisica PessoaFisica no lugar de PessoaFisica.Nome e passe validaComp = PessoaFisica;
        /// </summary>
        /// <param name="propertyName">Campo que está sendo validado no atual momento.</param>
        /// <returns></returns>
        private string GetValidationError(string propertyName)
        {
            // Starts as "", so the default case returns no error.
            var errors =  "";

            var validador = new Validadores("Erro!");

            switch (propertyName)
            {
                case "NomeAutorizador":
                    errors = validador.ValidaCampoStringVazio(NomeAutorizador);
                    
                    break;

                case "Usuario":
                    errors = validador.ValidaCampoStringVazio(Usuario);
                    break;

                case "Senha":
                    errors = validador.ValidaCampoStringVazio(Senha);
                    break;

                case "PastaAplicativo":
                    errors = validador.ValidaCampoStringVazio(PastaAplicativo);
                    break;

                case "PastaEnvio":
                    errors = validador.ValidaCampoStringVazio(PastaEnvio);
                    break;

                // Autentica has a case here even though IsValid never asks for it, so only direct
                // indexer calls report its message.
                case "Autentica":
                    errors = validador.ValidaCampoStringVazio(Autentica);
                    break;
                case "PastaResposta":
                    errors = validador.ValidaCampoStringVazio(PastaResposta);
                    break;
                // Debug.Fail stops only debug builds, and in a release build an unknown name
                // returns no error. A new Validavel property needs its own case here, or IsValid
                // will reach this path.
                default:
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            // A null from a validator becomes "", so the comparison in IsValid treats it as valid.
            return errors ?? "";
        }


        #endregion Metodos Privados
    }
}
