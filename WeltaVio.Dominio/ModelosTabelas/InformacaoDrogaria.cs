/*
 * Keeps activation data and answers IDataErrorInfo lookups by sending each indexer call to
 * GetValidationError, which formats its result through the inherited MensagemErroFormatada.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;


namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(InformacaoDrogaria))]
    [DataContract]
    public class InformacaoDrogaria : Entidade, IDataErrorInfo
    {
        #region Properties

        /// <summary>
        /// IsAtivo and DataFinalCliente carry no DataMember, so data-contract serialization leaves
        /// them out and they keep their defaults after a round trip.
        /// </summary>
        public bool IsAtivo { get; set; }

        public DateTime DataFinalCliente { get; set; }

        [DataMember]
        [Validavel]
        public string StatusCodigoAtivacao { get; set; }

        [DataMember]
        [Validavel]
        public string CodigoAtivacao { get; set; }

        #endregion

        #region IDataErrorInfo

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            // The object-level error is always null, so only per-property messages from the
            // indexer are reported.
            get { return null; }
        }

        /// <summary>
        /// Both known property names add no message of their own; any other name reaches
        /// Debug.Fail, which acts only in debug builds and only when the ShowDataError setting
        /// reads exactly "true".
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string mensagemErro = null;
            switch (propertyName)
            {
                case "CodigoAtivacao":
                    break;
                case "StatusCodigoAtivacao":
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError", null) == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(mensagemErro, propertyName);
        }
        #endregion
    }
}
