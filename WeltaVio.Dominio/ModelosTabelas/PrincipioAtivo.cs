/*
 * Models an active ingredient with a name, a DCB code and a list value, serialized as a data
 * contract and shown in grids and search filters. Validation goes through IDataErrorInfo: the
 * indexer hands the column name to GetValidationError. That method checks the name for minimum
 * length and the other two fields for emptiness, then formats the result with the inherited
 * MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;


namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(PrincipioAtivo))]
    [DataContract]
    [ClasseTabela("Princípio ativo")]
    public class PrincipioAtivo : Entidade, IDataErrorInfo

    {
        #region [ Construtor ]

        public override string ToString()
        {
            return "Princípio ativo";
        }
        #endregion

        #region [ Properties ]


        [DataGridHeader("Nome", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string NomePrincipio { get; set; }

        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string CodigoDcb { get; set; }

        [DataGridHeader("Lista", 100)]
        [DataMember]
        [Validavel]
        [FiltroBusca(3)]
        public string Lista { get; set; }

        #endregion


        public string this[string columnName] { get { return GetValidationError(columnName); } }


        /// <summary>
        /// Always null, so only per-property messages are reported.
        /// </summary>
        public string Error
        {
            get { return null; }
        }


        public override string GetValidationError(string propertyName)
        {
            string validationMessage = null;

            switch (propertyName)
            {
                case "NomePrincipio":
                    validationMessage = Validadores.ValidaCampoStringTamanhoMinimo(NomePrincipio);
                    break;
                case "CodigoDcb":
                    validationMessage = Validadores.ValidaCampoStringVazio(CodigoDcb);
                    break;
                case "Lista":
                    validationMessage = Validadores.ValidaCampoStringVazio(Lista);
                    break;
                // Any other property name gets the formatted null message; in DEBUG builds,
                // Debug.Fail also fires when the ShowDataError setting is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(validationMessage, propertyName);
        }

    }
}
