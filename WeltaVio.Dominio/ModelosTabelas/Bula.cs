/*
 * Holds a Bula record linked to a Produto, with indication text, description text and an EAN, and
 * reports per-property errors through IDataErrorInfo. The indexer forwards each property name to
 * GetValidationError, whose switch picks the check. Indicacao and BulaDesc use
 * ValidaCampoStringTamanhoMinimo, the product reference uses Validadores.Objeto and Ean uses
 * ValidaCampoStringVazio. The chosen result goes to MensagemErroFormatada with the name, and Error
 * is always null.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Bula))]
    [ClasseTabela("Bulas")]
    public class Bula : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Bula";
        }

        #region Propriedades
        [DataGridHeader("Indicação", 600)]
        [DataMember]
        [Validavel]
        public string Indicacao { get; set; }

        [DataMember]
        [Validavel]
        public string BulaDesc { get; set; }

        [FiltroBusca(1)]
        [DataMember]
        [Validavel]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        [Validavel]
        public string Ean { get; set; }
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
                case "Indicacao":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Indicacao);
                    break;
                case "BulaDesc":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(BulaDesc);
                    break;
                case "ProdutoFk":
                    error = Validadores.Objeto(ProdutoFk);
                    break;
                // Ean goes through ValidaCampoStringVazio rather than the TamanhoMinimo check that
                // the two text fields use.
                case "Ean":
                    error = Validadores.ValidaCampoStringVazio(Ean);
                    break;
                default:
                    // Names outside the four cases produce no error text. Debug.Fail exists only
                    // in DEBUG builds.
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
