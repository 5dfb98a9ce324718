/*
 * Holds a physician record: name, professional registration number, the council that issued it and
 * that council's state. Each is shown as a grid column and offered as a search filter, in that
 * order. Validation follows the IDataErrorInfo path: the indexer calls GetValidationError, which
 * picks a Validadores check by property name and formats the outcome through
 * MensagemErroFormatada. The Error property always returns null, so messages come only per
 * property.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;
using System.ComponentModel;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Medico))]
    [DataContract()]
    [ClasseTabelaAttribute("Médicos")]
    public class Medico : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Médico";
        }

        [DataGridHeader("Nome", 200)]
        [DataMember, Validavel]
        [FiltroBusca(1)]
        public string Nome { get; set; }

        [DataGridHeader("Registro", 100)]
        [DataMember, Validavel]
        [FiltroBusca(2)]
        public int RegistroProfissional { get; set; }

        [DataGridHeader("Conselho", 70)]
        [DataMember, Validavel]
        [FiltroBusca(3)]
        public ConselhoRegionalEnum ConselhoProfissional { get; set; }

        [DataGridHeader("UF", 50)]
        [DataMember, Validavel]
        [FiltroBusca(4)]
        public UFEnum UfConselho { get; set; }


        public string this[string columnName]
        {
            get
            {
                return GetValidationError(columnName);
            }
        }


        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "Nome":
                    error = this.Validadores.ValidaCampoStringTamanhoMinimo(Nome);
                    break;
                // RegistroProfissional is an int, so an unset registration is 0 when it reaches
                // the positive-value check.
                case "RegistroProfissional":
                    error = this.Validadores.ValorPositivoValido(RegistroProfissional);
                    break;
                // Both enums are validated by the names ToString gives. UfConselho goes to the
                // state check, while ConselhoProfissional gets only the not-empty check.
                case "ConselhoProfissional":
                    error = this.Validadores.ValidaCampoStringVazio(ConselhoProfissional.ToString());
                    break;
                case "UfConselho":
                    error = this.Validadores.Uf(UfConselho.ToString());
                    break;

                // Unknown names return the formatted result of a null error; Debug.Fail runs only
                // in DEBUG builds when ShowDataError is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }



    }
}
