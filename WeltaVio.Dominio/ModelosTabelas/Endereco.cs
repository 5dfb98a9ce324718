using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;
using Newtonsoft.Json;
using System.ComponentModel;

namespace WeltaVio.Dominio.ModelosTabelas
{
     /// <summary>
     /// An address belongs to a Cliente. BairroFk comes from EntidadeCamposComuns, which is why it
     /// is validated here without being declared here.
     /// </summary>
     [KnownType(typeof(Endereco))]
     [DataContract]
     [ClasseTabela("Endereços")]
    public class Endereco : EntidadeCamposComuns, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Endereço";
        }

        /// <summary>
        /// Indica o tipo do endereco.
        /// </summary>
        [DataMember]
        [Validavel]
        public TipoEnderecoEnum TipoEndereco { get; set; }

        [DataMember]
        [Validavel]
        public string EnderecoDesc { get; set; }

        [DataMember]
        [Validavel]
        public string Complemento { get; set; }

        [DataMember]
        [Validavel]
        public string Cep { get; set; }

        [DataMember]
        public string PontoReferencia { get; set; }

        /// <summary>
        /// Indica para qual cliente esse endereco pertence
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public Cliente ClienteFk { get; set; }

        [DataMember]
        public bool IsEnderecoFarmaciasApp { get; set; }

        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="columnName"> Nome da propriedade que queremos checar a validação </param> 
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Funcionalidade de IDataErrorInfo não utilizada
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="propertyName"> Nome da propriedade que queremos checar a validação </param> 
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "TipoEndereco":
                    error = Validadores.ValidaCampoStringVazio(TipoEndereco.ToString());
                    break;

                case "EnderecoDesc":
                    // The minimum length is checked first. The 150-character maximum runs only if
                    // the minimum passes, so at most one message is returned.
                    error = Validadores.ValidaCampoStringTamanhoMinimo(EnderecoDesc);
                    if (error == null)
                        error = Validadores.ValidaCampoStringTamanhoMaximo(EnderecoDesc, 150);
                    break;

                // Complemento is marked Validavel but accepts any value, including null. The case
                // exists so the name does not reach the default branch.
                case "Complemento":
                    break;

                case "Cep":
                    error = Validadores.Cep(Cep);
                    break;

                case "BairroFk":
                    // The inherited neighbourhood link is mandatory for addresses.
                    error = Validadores.Objeto(BairroFk);
                    break;

                default:
                    // Unknown names report no error. The debug assertion fires only when the
                    // ShowDataError setting is "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return base.MensagemErroFormatada(error, propertyName);
        }
    }
}
