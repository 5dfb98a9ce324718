/*
 * Models a card network by name and codename, with both shown as grid columns and marked with
 * FiltroBusca. The IDataErrorInfo indexer sends each property name to GetValidationError. That
 * method applies the minimum-length string rule to each of the two and returns the message through
 * MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(RedeAdquirente))]
    [DataContract]
    [ClasseTabela("Redes cartão de crédito")]
    public class RedeAdquirente : Entidade, IDataErrorInfo
    {
        #region [--PROPRIEDADES--]
        [DataGridHeader("Nome da Rede Adquirente", 120)]
        [Validavel]
        [DataMember]
        [FiltroBusca(1)]
        public string NomeRedeAdquirente { get; set; }

        [DataGridHeader("Codinome da Rede Adquirente", 180)]
        [Validavel]
        [DataMember]
        [FiltroBusca(2)]
        public string CodinomeRedeAdquirente { get; set; }
        #endregion      

        #region [--PROPRIEDADES INDEXADORAS--]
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

        public override string ToString()
        {
            return "RedeAdquirente";
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;
            switch (propertyName)
            {
                case "NomeRedeAdquirente":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeRedeAdquirente);
                    break;
                case "CodinomeRedeAdquirente":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(CodinomeRedeAdquirente);
                    break;
                // Other names give no error, and they raise Debug.Fail only when the ShowDataError
                // setting is "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
