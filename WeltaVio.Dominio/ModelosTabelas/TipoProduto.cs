/*
 * Product type entity holding a name and a sales margin, validated through the IDataErrorInfo
 * indexer. The name is required to meet the minimum length. FiltroBusca(1) and DataGridHeader mark
 * the name for search and for a 250-wide grid column.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
     [DataContract]
    [KnownType(typeof(TipoProduto))]
    [ClasseTabela("Tipos de produtos")]
    public class TipoProduto:Entidade,System.ComponentModel.IDataErrorInfo
    {
        public override string ToString()
        {
            return "Tipo de produto";
        }

        [DataGridHeader("Nome",250)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string NomeTipo { get; set; }

        /// <summary>
        /// Derived display text, not a data member. A MargemVenda of 15 gives "  % margem de venda:
        /// 15.00" under the invariant culture, since "N" follows the current culture's separators.
        /// A zero or negative margin gives an empty string.
        /// </summary>
        public string DescricaoMargem
        {
            get
            {
                if (MargemVenda > 0)
                    return "  % margem de venda: " + MargemVenda.ToString("N");
                else return "";
            }
        }

        [DataMember]
        public Decimal MargemVenda { get; set; }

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
                case "NomeTipo":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeTipo);
                    break;
                // Both margin names are listed without a rule, so validating them returns no error
                // and avoids the debug check in the default branch.
                case "MargemVenda":
                case "DescricaoMargem":
                    break;
                
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }


            return MensagemErroFormatada(error, propertyName);
        }
    }
}
