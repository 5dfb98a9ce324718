/*
 * Phone number entity used for data-contract serialization and for validation through binding. The
 * IDataErrorInfo indexer sends each property name to GetValidationError. That method picks a
 * Validadores check for the property and passes the result through the inherited
 * MensagemErroFormatada. Excluir and Alterar change no data; they only raise the matching handler
 * for whoever has attached one.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using Newtonsoft.Json;

namespace WeltaVio.Dominio.ModelosTabelas
{
     [DataContract]
    [KnownType(typeof(Telefone))]
    [ClasseTabela("telefone")]
    public class Telefone:Entidade,System.ComponentModel.IDataErrorInfo
    {
         /// <summary>
         /// These are public delegate fields, not events, so any holder can assign or invoke them.
         /// A null field means no handler is attached, and the methods below then do nothing.
         /// </summary>
         public EventHandler ItemExcluido;
        public EventHandler ItemAlterado;
    

           

        public override string ToString()
        {
            return "Telefone";
        }


        [DataMember]
        [Validavel]
        public TipoTelefoneEnum TipoTelefone { get; set; }

        [DataMember]
        [Validavel]
        public string Ddd { get; set; }


        [DataMember]
        [Validavel]
        public string NumeroTelefone { get; set; }


        [DataMember]
        [Validavel]
        public string Contato { get; set; }

        /// <summary>
        /// JsonIgnore keeps the owning client out of Newtonsoft JSON output, but DataMember still
        /// includes it in data-contract serialization.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public Cliente ClienteFk { get; set; }
       
        [DataMember]
        public bool IsTelefoneFarmaciasApp { get; set; }


        public void Excluir()
        {
            if (ItemExcluido != null)
            {
                ItemExcluido(this, new EventArgs());
            }
        }
        public void Alterar()
        {
            if (ItemAlterado != null)
            {
                ItemAlterado(this, new EventArgs());
            }
        }

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            // Always null, so no object-level error is reported; errors exist only per property.
            get { return null; }
        }

        

        public override string GetValidationError(string propertyName)
        {

            string error = null;

            switch (propertyName)
            {
                case "TipoTelefone":
                    error = Validadores.ValidaCampoStringVazio(TipoTelefone.ToString());
                    break;

                case "Ddd":
                    error = null;
                    break;

                case "NumeroTelefone":
                    // The number's rule depends on TipoTelefone: Celular uses the mobile
                    // validator, while Comercial and Residencial use the landline one. Changing
                    // the type can therefore change this property's error.
                    if (TipoTelefone == TipoTelefoneEnum.Celular)
                    {
                        error = Validadores.Celular(NumeroTelefone);
                    }
                    else
                    {
                        error = Validadores.Telefone(NumeroTelefone);
                    }
                    break;

                case "Contato":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Contato);
                    break;

                default:
                    // An unknown property name fails a debug assertion only when the ShowDataError
                    // setting is exactly "true"; otherwise the error stays null.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }


            return MensagemErroFormatada(error, propertyName);
        }
    }
}
