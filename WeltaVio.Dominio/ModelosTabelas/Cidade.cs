/*
 * Stores a city with its name, IBGE code, state, state code, country and country code, and
 * validates each one through the IDataErrorInfo indexer. GetValidationError chooses one
 * Validadores check per property and passes the outcome, with the name, to MensagemErroFormatada.
 * Error is always null.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Cidade))]
    [ClasseTabela("Cidades")]
    public class Cidade : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Cidade";
        }

        #region Propriedades
        [FiltroBusca(2)]
        [DataGridHeader("Nome", 200)]
        [DataMember]
        [Validavel]
        public string NomeCidade { get; set; }

        [DataGridHeader("Código IBGE", 200)]
        [DataMember]
        [Validavel]
        public string CodigoCidade { get; set; }

        [FiltroBusca(1)]
        [DataGridHeader("UF", 50)]
        [DataMember]
        [Validavel]
        public UFEnum Uf { get; set; }

        [DataMember]
        [Validavel]
        public string CodigoUf { get; set; }
            
        [FiltroBusca(3)]
        [DataMember]
        [Validavel]
        public string Pais { get; set; }

        [DataMember]
        [Validavel]
        public string CodigoPais { get; set; }
        #endregion

        #region Metodos
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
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
                case "NomeCidade":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeCidade);
                    break;
                // CodigoCidade and CodigoUf go only through ValidaCampoStringVazio. The name
                // fields use ValidaCampoStringTamanhoMinimo, and CodigoPais has its own IbgePais
                // check.
                case "CodigoCidade":
                    error = Validadores.ValidaCampoStringVazio(CodigoCidade);
                    break;
                // Validadores.Uf receives the enum's name string, so an undefined UFEnum value
                // reaches the check as digits.
                case "Uf":
                    error = Validadores.Uf(Uf.ToString());
                    break;
                case "CodigoUf":
                    error = Validadores.ValidaCampoStringVazio(CodigoUf);
                    break;
                case "Pais":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Pais);
                    break;
                case "CodigoPais":
                    error = Validadores.IbgePais(CodigoPais);
                    break;
                default:
                    // Any other name ends with no error. The assertion needs both a DEBUG build
                    // and the ShowDataError setting reading exactly "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }
        #endregion
    }
}
