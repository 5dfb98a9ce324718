/*
 * Holds one barcode for a Produto, with a Principal marker and a flag for products without an EAN.
 * IsReference on the data contract makes the serializer preserve object identity for shared
 * references. Validation follows IDataErrorInfo: the indexer calls GetValidationError, which picks
 * the EAN check by IsNfce and formats the result through MensagemErroFormatada.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(CodigoBarra))]
    [DataContract(IsReference = true)]
    [ClasseTabela("Códigos de barra")]
    public class CodigoBarra : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// A public field without DataMember, so it is not serialized. When it is true, Ean is
        /// validated with EanNfce instead of Ean.
        /// </summary>
        public bool IsNfce;


        [DataGridHeader("Código de barras", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string Ean { get; set; }

        [DataMember]
        [Validavel]
        public string Principal { get; set; }


        [DataGridHeader("Descrição do produto", 300, "DescricaoCompleta")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        [FiltroBusca(2)]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public bool IsSemEan { get; set; }

        /// <summary>
        /// Requires ProdutoFk to be set. Returns the laboratory's Nome, or an empty string when the
        /// product has no LaboratorioFk.
        /// </summary>
        [DataGridHeader("Laboratório", 200)]
        public string Laboratorio
        {
            get
            {
                if (ProdutoFk.LaboratorioFk != null) return ProdutoFk.LaboratorioFk.Nome;
                return "";
            }
        }

        /// <summary>
        /// Not a DataMember, so the mark is not part of the data contract.
        /// </summary>
        public bool Marcado { get; set; }

        #region validacao

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error { get { return null; } }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "IsSemEan":
                    break;
                case "Ean":
                    // When IsSemEan is true, Ean is not checked at all, so even an empty code gets
                    // no error.
                    if (!IsSemEan)
                            error = !IsNfce ? Validadores.Ean(Ean) : Validadores.EanNfce(Ean);
                    break;
                case "Principal":
                    error = Validadores.ValidaCampoStringVazio(Principal);
                    break;
                case "ProdutoFk":
                    error = Validadores.Objeto(ProdutoFk);
                    break;
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true") // Verifica flag no App.Config para realizar o Debug.Fail (Apenas no DEBUG solution - client)
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);

        }

        #endregion
    }

}
