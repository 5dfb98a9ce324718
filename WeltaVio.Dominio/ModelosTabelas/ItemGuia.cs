/*
 * Plain data carrier for one product entry of a guide list: product id, EAN, name, presentation,
 * laboratory, active ingredient, type, subtype, status, price type, list type, validity date, NCM,
 * tarja and CEST, followed by factory and maximum prices per numbered column. It holds no logic or
 * validation.
 */
using WeltaVio.Dominio.Util.Attributes;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ItemGuia))]
    [DataContract]
    [ClasseTabela("Itens guia")]
    public class ItemGuia : Entidade
    {
        /// <summary>
        /// IdProduto is the only numeric id; the other Id fields are kept as strings and nothing
        /// here converts them.
        /// </summary>
        [DataMember]
        public int IdProduto { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string Nome { get; set; }

        [DataMember]
        public string Apresentacao { get; set; }

        [DataMember]
        public string Laboratorio { get; set; }

        [DataMember]
        public string PrincipioAtivo { get; set; }

        [DataMember]
        public string IdTipoProduto { get; set; }

        [DataMember]
        public string DescricaoTipoProduto { get; set; }

        [DataMember]
        public string SubtipoProduto { get; set; }

        [DataMember]
        public string IdStatus { get; set; }

        [DataMember]
        public string DescricaoStatus { get; set; }

        [DataMember]
        public string IdTipoPreco { get; set; }

        [DataMember]
        public string DescricaoTipoPreco { get; set; }

        [DataMember]
        public string IdTipoLista { get; set; }


        [DataMember]
        public string DescricaoTipoLista { get; set; }


        /// <summary>
        /// The validity date is stored as text, so this class does no date parsing or checking.
        /// </summary>
        [DataMember]
        public string DataVigencia { get; set; }

        [DataMember]
        public string Ncm { get; set; }

        [DataMember]
        public string IdTarja { get; set; }

        [DataMember]
        public string DescricaoTarja { get; set; }

        [DataMember]
        public string Cest { get; set; }

        #region Campos Preço fábrica e máximo

        /// <summary>
        /// Factory (PrecoFabrica) and maximum (PrecoMaximo) prices come in pairs sharing a suffix,
        /// with Alc variants for some suffixes; each is an independent decimal and no pair is
        /// checked against another.
        /// </summary>
        [DataMember]		   		   
        public decimal PrecoFabrica20 { get; set; }

        [DataMember]
        public decimal PrecoMaximo20 { get; set; }

        [DataMember]
        public decimal PrecoFabrica18 { get; set; }

        [DataMember]
        public decimal PrecoMaximo18 { get; set; }

        [DataMember]
        public decimal PrecoFabrica18Alc { get; set; }

        [DataMember]
        public decimal PrecoMaximo18Alc { get; set; }

        [DataMember]
        public decimal PrecoFabrica175 { get; set; }

        [DataMember]
        public decimal PrecoMaximo175 { get; set; }

        [DataMember]
        public decimal PrecoFabrica175Alc { get; set; }

        [DataMember]
        public decimal PrecoMaximo175Alc { get; set; }

        [DataMember]
        public decimal PrecoFabrica17 { get; set; }

        [DataMember]
        public decimal PrecoMaximo17 { get; set; }

        [DataMember]
        public decimal PrecoFabrica17Alc { get; set; }

        [DataMember]
        public decimal PrecoMaximo17Alc { get; set; }

        [DataMember]
        public decimal PrecoFabrica12 { get; set; }

        [DataMember]
        public decimal PrecoMaximo12 { get; set; }

        [DataMember]
        public decimal PrecoFabrica0 { get; set; }

        /// <summary>
        /// Prices never set stay at the decimal default of zero, which cannot be told apart from a
        /// real zero price.
        /// </summary>
        [DataMember]
        public decimal PrecoMaximo0 { get; set; }

        #endregion

    }
}
