/*
 * A cashback credit for a client: original value, remaining amount, expiry date, description, and
 * the client and cupom ids it is tied to. Valor, Restante and Descricao carry DataGridHeader
 * titles and widths for grid display, and Descricao is a search field. The IDataErrorInfo indexer
 * delegates to GetValidationError, which has cases for those three properties only.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using System;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(ItemCashback))]
    public class ItemCashback : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Item cashback";
        }

        #region Propriedades

        [DataMember]
        public DateTime DataValidade { get; set; }
        [DataMember]
        [DataGridHeader("Valor", 80)]
        public decimal Valor { get; set; }
        [DataMember]
        [DataGridHeader("Restante", 80)]
        public decimal Restante { get; set; }
        [FiltroBusca(2)]
        [DataMember]
        [DataGridHeader("Descrição", 100)]
        public string Descricao { get; set; }
        [DataMember]
        public int ClienteId { get; set; }
        [DataMember]
        public int CupomId { get; set; }


        #endregion

        #region Propriedades de Modelo

        public string Error { get { return null; } }
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public override string GetValidationError(string propertyName)
        {

            string mensagemErro = null;

            switch (propertyName)
            {
                case "Descricao":
                    // ValidaCampoStringTamanhoMinimo is applied to the description; the result
                    // goes through MensagemErroFormatada like every other case.
                    mensagemErro = Validadores.ValidaCampoStringTamanhoMinimo(Descricao);
                    break;
                    case "Valor":
                    // Valor and Restante go through the same ValorMaiorQueZeroValido check, each
                    // on its own value.
                    mensagemErro = Validadores.ValorMaiorQueZeroValido(Valor);
                    break;

                    case "Restante":
                    mensagemErro = Validadores.ValorMaiorQueZeroValido(Restante);
                    break;

                // DataValidade, ClienteId and CupomId have no case, so a validation request for
                // any of them lands here and calls Debug.Fail, which acts only in debug builds.
                default:
                    System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(mensagemErro, propertyName);
        }
        #endregion
    }
}
