/*
 * Commercial unit entity with a full name and an abbreviated name, both required to be non-empty
 * by GetValidationError. FiltroBusca numbers 1 and 2 set their search order, and only Unidade gets
 * a grid column.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
     [DataContract]
    [KnownType(typeof(UnidadeComercial))]
    [ClasseTabela("Unidade comercial")]
    public class UnidadeComercial:Entidade,System.ComponentModel.IDataErrorInfo
    {

        [DataMember]
        [DataGridHeader("Unidade", 500)]
        [Validavel]
        [FiltroBusca(1)]
        public string Unidade { get; set; }


        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string UnidadeAbreviada { get; set; }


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
                case "Unidade":
                    error = Validadores.ValidaCampoStringVazio(Unidade);
                    break;

                case "UnidadeAbreviada":
                    error = Validadores.ValidaCampoStringVazio(UnidadeAbreviada);
                    break;

                // Any other property name fails a debug assertion only when the ShowDataError
                // setting is exactly "true".
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // A null error still goes through MensagemErroFormatada, so the text for a valid field
            // is whatever that inherited method returns for null.
            return MensagemErroFormatada(error, propertyName);
        }
    }
}
