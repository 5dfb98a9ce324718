/*
 * Models a bank account: its bank, agency and account numbers with check digits, operation,
 * opening balance, currency and a main-account flag. Search filters cover the name, agency and
 * account number, and only the name is a grid column. The IDataErrorInfo indexer sends property
 * names to GetValidationError, and MensagemErroFormatada formats what it returns.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(Conta))]
    [DataContract]
    [ClasseTabelaAttribute("Contas")]
    public class Conta : Entidade, IDataErrorInfo {
        [DataMemberAttribute][Validavel][FiltroBusca(1)][DataGridHeader("Nome", 400)] public string NomeConta { get; set; }
        [DataMemberAttribute][Validavel] public string DescricaoConta { get; set; }
        [DataMember] public decimal SaldoInicial { get; set; }
        [DataMember][FiltroBusca(3)] public string Agencia { get; set; }
        [DataMember] public string DigitoAgencia { get; set; }
        [DataMember][FiltroBusca(4)] public string NumeroConta{ get; set;}
        [DataMember] public string DigitoConta{ get; set;}
        [DataMember] public string Operacao{ get; set;}
        [DataMember][Validavel] public MoedaEnum Moeda{ get; set;}
        [DataMember] public bool ContaPrincipal{ get; set;}
        [DataMemberAttribute]
        [ModeloSerializavel]
        public Banco BancoFk { get; set; }

        #region [ IDataErrorInfo ]

        public string this[string columnName] => GetValidationError(columnName);

        public string Error => null;

        #endregion

        #region [ METODOS ]
        public override string ToString() {
            return "Conta bancária";
        }
        #endregion

        #region [ VALIDACAO ]

        /// <summary>
        /// Only NomeConta, DescricaoConta and Moeda are checked; Agencia, NumeroConta and
        /// DigitoConta are accepted as entered. Any other name reaches Debug.Fail, which acts only
        /// in debug builds.
        /// </summary>
        public override string GetValidationError(string propertyName) {
            string erro = null;

            switch (propertyName) {
                case "NomeConta":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(NomeConta);
                    break;
                case "DescricaoConta":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(DescricaoConta);
                    break;
                case "Agencia":
                    break;
                case "NumeroConta":
                    break;
                case "DigitoConta":
                    break;
                case "Moeda":
                    // Moeda is an enum, so the emptiness check receives its member name as text; a
                    // value outside the enum arrives as its number written as text.
                    erro = Validadores.ValidaCampoStringVazio(Moeda.ToString());
                    break;
                default:
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(erro, propertyName);
        }
        #endregion
    }
}
