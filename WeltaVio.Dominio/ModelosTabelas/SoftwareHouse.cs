/*
 * Holds registration data: company names, registry numbers, application name, executable, version
 * and checksum text, report number and date, address and contacts. GetValidationError builds its
 * own Validadores instance with "Erro!" and skips MensagemErroFormatada. It also returns an empty
 * string, not null, when there is no error. IsValid finds the property names by reflection through
 * ClasseGenericaFactory and AttributesRetrieve, then runs GetValidationError on each name. It
 * passes only when every result is empty.
 */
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
    [KnownType(typeof(SoftwareHouse))]
    [DataContract]
    [ClasseTabela("Software house")]
    public class SoftwareHouse : Entidade, IDataErrorInfo
    {
        #region [PROPRIEDADES]

        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string RazaoSocial { get; set; }

        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string NomeFantasia { get; set; }

        [DataMember]
        [Validavel]
        [FiltroBusca(3)]
        public string Cnpj { get; set; }

        [DataMember]
        [Validavel]
        public string Iestadual { get; set; }

        [DataMember]
        [Validavel]
        public string Imunicipal { get; set; }

        [DataMember]
        [Validavel]
        public string NomeAplicacao { get; set; }

        [DataMember]
        [Validavel]
        public string NomeExecutavel { get; set; }

        [DataMember]
        [Validavel]
        public string Versao { get; set; }

        [DataMember]
        [Validavel]
        public string Md5 { get; set; }

        [DataMember]
        [Validavel]
        public string VersaoRoteiro { get; set; }

        [DataMember]
        [Validavel]
        public string Contato { get; set; }

        [DataMember]
        [Validavel]
        public string NumeroLaudo { get; set; }

        /// <summary>
        /// Kept as text, and its case in GetValidationError always returns no error.
        /// </summary>
        [DataMember]
        [Validavel]
        public string DataEmissaoLaudo { get; set; }

        [DataMember]
        [Validavel]
        public string Endereco { get; set; }

        [DataMember]
        [Validavel]
        public string Numero { get; set; }

        [DataMember]
        [Validavel]
        public string Cep { get; set; }

        [DataMember]
        [Validavel]
        public string Telefone { get; set; }

        [DataMember]
        [Validavel]
        public string Fax { get; set; }

        [DataMember]
        [Validavel]
        public string Celular { get; set; }

        [DataMember]
        [Validavel]
        public string Email { get; set; }

        /// <summary>
        /// Validated by passing the enum's name to validadores.Uf, so the default member is checked
        /// by its name like any other value.
        /// </summary>
        [DataMember]
        [Validavel]
        public UFEnum Uf { get; set; }

        [DataMember]
        [Validavel]
        public string Cidade { get; set; }

        [DataMember]
        [Validavel]
        public string Bairro { get; set; }

        #endregion

        #region [INDEX PROPERTIES]

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Always null: no object-level error, only per-property messages.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// All returns true on an empty list, so no discovered names means valid. The reflection
        /// work in ValidatedProperties is repeated on every read.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                return ValidatedProperties.All(property => string.IsNullOrEmpty(GetValidationError(property)));
            }
        }

        #region [VALIDAÇÔES]

        /// <summary>
        /// Calls the generic GetPropertyDescriptors of ClasseGenericaReflection&lt;&gt; closed over
        /// the runtime type, located by name, so a derived type lists its own members.
        /// AttributesRetrieve then extracts member names by TipoAtributoEnum.MemberName. Nothing is
        /// cached, so every read rebuilds the list.
        /// </summary>
        private List<string> ValidatedProperties
        {
            get
            {
                var factoryGenerator = new ClasseGenericaFactory();
                var properties = (PropertyDescriptorCollection)factoryGenerator.InvocarMetodoClasseGenerica(GetType().FullName, typeof(ClasseGenericaReflection<>).FullName, "GetPropertyDescriptors", null);
                return AttributesRetrieve.GetDataMemberAttributes(properties, TipoAtributoEnum.MemberName);
            }
        }

        public override string GetValidationError(string propertyName)
        {
            // Only the DataEmissaoLaudo and default branches leave this unchanged; every other
            // case overwrites it with the validator's result.
            var error = "";
            // A new Validadores is created on each call, so IsValid creates one per property
            // checked.
            var validadores = new Validadores("Erro!");
            switch (propertyName)
            {
                case "RazaoSocial":
                    error = validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    break;
                case "NomeFantasia":
                    error = validadores.ValidaCampoStringTamanhoMinimo(NomeFantasia);
                    break;
                case "Cnpj":
                    error = validadores.Cnpj(Cnpj);
                    break;
                case "Iestadual":
                    // The registry, application and version fields only need to be non-empty,
                    // while name, address, city and district fields use the minimum-length rule.
                    error = validadores.ValidaCampoStringVazio(Iestadual);
                    break;
                case "Imunicipal":
                    error = validadores.ValidaCampoStringVazio(Imunicipal);
                    break;
                case "NomeAplicacao":
                    error = validadores.ValidaCampoStringVazio(NomeAplicacao);
                    break;
                case "NomeExecutavel":
                    error = validadores.ValidaCampoStringVazio(NomeExecutavel);
                    break;
                case "Versao":
                    error = validadores.ValidaCampoStringVazio(Versao);
                    break;
                case "Md5":
                    error = validadores.ValidaCampoStringVazio(Md5);
                    break;
                case "VersaoRoteiro":
                    error = validadores.ValidaCampoStringVazio(VersaoRoteiro);
                    break;
                case "Contato":
                    error = validadores.ValidaCampoStringTamanhoMinimo(Contato);
                    break;
                case "NumeroLaudo":
                    error = validadores.ValidaCampoStringVazio(NumeroLaudo);
                    break;
                case "Numero":
                    error = validadores.ValidaCampoStringVazio(Numero);
                    break;
                case "Endereco":
                    error = validadores.ValidaCampoStringTamanhoMinimo(Endereco);
                    break;
                case "Cep":
                    error = validadores.Cep(Cep);
                    break;
                case "Telefone":
                    error = validadores.Telefone(Telefone);
                    break;
                // Fax and Celular reuse the Telefone rule.
                case "Fax":
                    error = validadores.Telefone(Fax);
                    break;
                case "Celular":
                    error = validadores.Telefone(Celular);
                    break;
                case "Email":
                    error = validadores.Email(Email);
                    break;
                case "Cidade":
                    error = validadores.ValidaCampoStringTamanhoMinimo(Cidade);
                    break;
                case "Bairro":
                    error = validadores.ValidaCampoStringTamanhoMinimo(Bairro);
                    break;
                case "Uf":
                    error = validadores.Uf(Uf.ToString());
                    break;
                case "DataEmissaoLaudo":
                    break;
                // Every DataMember property declared in this class has a case. Other names return
                // "" and raise Debug.Fail only when the ShowDataError setting is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            // A null from a validator becomes "", so both the indexer and IsValid's IsNullOrEmpty
            // test see "" when there is no error.
            return error ?? "";
        }

        #endregion
    }
}
