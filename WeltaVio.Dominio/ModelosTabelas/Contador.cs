/*
 * Stores the accountant's registration: company and personal names, CPF, CRC, CNPJ, full address
 * and contact channels. Most fields carry Validavel, and GetValidationError maps each field to a
 * Validadores check by kind, such as CPF, CNPJ, CEP, phone, mobile or e-mail. As in the other
 * models, the IDataErrorInfo indexer is the entry point and MensagemErroFormatada shapes the
 * message.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(Contador))]
    [DataContract]
    [ClasseTabelaAttribute("Contador")]
    public class Contador : Entidade, IDataErrorInfo {

        [DataMember][Validavel][DataGridHeader("Razão social", 180)][FiltroBusca(1)] public string RazaoSocial { get; set; }
        [DataMember][Validavel][DataGridHeader("Nome", 170)][FiltroBusca(2)] public string Nome { get; set; }
        [DataMember][Validavel][DataGridHeader("CPF", 80)] public string Cpf { get; set; }
        [DataMember][Validavel] public string Crc { get; set; }
        [DataMember][Validavel][DataGridHeader("CNPJ", 100)] public string Cnpj { get; set; }
        [DataMember][Validavel] public string Cep { get; set; }
        [DataMember][Validavel] public string Endereco { get; set; }
        [DataMember][Validavel] public string Numero { get; set; }
        [DataMember] public string Complemento { get; set; }
        [DataMember][Validavel] public string Bairro { get; set; }
        [DataMember][Validavel] public string Cidade { get; set; }
        [DataMember][Validavel] public UFEnum Uf { get; set; }
        [DataMember][Validavel] public string Telefone { get; set; }
        [DataMember] public string Fax { get; set; }
        [DataMember][Validavel] public string Celular { get; set; }
        [DataMember][Validavel] public string Email { get; set; }


        #region [ IDataErrorInfo ]
        /// <summary>
        /// Forwards the bound property's name to GetValidationError; a null result means the field
        /// is valid.
        /// </summary>
        public string this[string columnName] => GetValidationError(columnName);

        public string Error => null;

        #endregion
        #region [ METODOS ]
        public override string ToString() {
            return "Contador";
        }
        #endregion

        #region [ VALIDACAO ]

        /// <summary>
        /// Free-text fields get a minimum-length or emptiness check, and documents and contact
        /// fields get format validators. Unknown names call Debug.Fail only when the ShowDataError
        /// setting reads exactly "true"; otherwise they pass with no error.
        /// </summary>
        public override string GetValidationError(string propertyName) {
            string erro = null;

            switch (propertyName) {
                case "RazaoSocial":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    break;
                case "Nome":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(Nome);
                    break;
                case "Cpf":
                    erro = Validadores.Cpf(Cpf);
                    break;
                case "Crc":
                    erro = Validadores.ValidaCampoStringVazio(Crc);
                    break;
                case "Cnpj":
                    erro = Validadores.Cnpj(Cnpj);
                    break;
                case "Cep":
                    erro = Validadores.Cep(Cep);
                    break;
                case "Endereco":
                    // Endereco, Bairro and Cidade use the minimum-length check, while Numero and
                    // Crc only need to be non-empty.
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(this.Endereco);
                    break;
                case "Numero":
                    erro = Validadores.ValidaCampoStringVazio(Numero);
                    break;
                case "Complemento":
                    erro = Validadores.ValidaCampoStringVazio(Complemento);
                    break;
                case "Bairro":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(this.Bairro);
                    break;
                case "Cidade":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(this.Cidade);
                    break;
                case "Uf":
                    // Uf is an enum, so the validator receives the member's name as text.
                    erro = Validadores.Uf(Uf.ToString());
                    break;
                case "Telefone":
                    erro = Validadores.Telefone(this.Telefone);
                    break;

                case "Fax":
                    // Fax goes through the same rule as Telefone, while Celular uses its own
                    // validator.
                    erro = Validadores.Telefone(Fax);
                    break;
                case "Celular":
                    erro = Validadores.Celular(Celular);
                    break;
                case "Email":
                    erro = Validadores.Email(Email);
                    break;

                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(erro, propertyName);
        }
        #endregion
    }
}
