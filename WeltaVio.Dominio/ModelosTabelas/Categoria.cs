/*
 * Defines a product category with a name, a TipoProduto reference and a sales margin, plus display
 * text built from that margin. Validation goes through the IDataErrorInfo indexer to
 * GetValidationError. That method checks the name and the type reference and reports the result
 * via MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Categoria))]
    [ClasseTabela("Categorias")]
    public class Categoria : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Categoria";
        }

        #region Propriedades

        [FiltroBusca(1)]
        [DataGridHeader("Nome", 250)]
        [DataMember]
        [Validavel]
        public string NomeCategoria { get; set; }

        [DataMember]
        [Validavel]
        public TipoProduto TipoProdutoFk { get; set; }

        /// <summary>
        /// Read-only and without [DataMember], so it is recomputed on every read and left out of
        /// the data contract. Example: MargemVenda 12.5 gives "  % margem de venda: 12.50" under a
        /// culture that uses '.' and two digits for "N". A margin of 0 or any negative margin gives
        /// "".
        /// </summary>
        public string DescricaoMargem
        {
            get {
                if (MargemVenda > 0)
                    return "  % margem de venda: " + MargemVenda.ToString("N");
                else
                    return "";
                }
        }

        [DataMember]
        public decimal MargemVenda { get; set; }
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
                case "NomeCategoria":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeCategoria);
                    break;
                case "TipoProdutoFk":
                    error = Validadores.Objeto(TipoProdutoFk);
                    break;
                // Both margin properties are listed only to avoid the default branch, so they
                // always pass.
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
        #endregion
    }
}
