/*
 * Carries a flat snapshot of one product notification tagged with IdPc and a TipoAlteracao:
 * quantities, prices and discounts, EAN codes, category names, promotions and shelf placement, all
 * as data-contract members. It has no behaviour beyond a fixed ToString.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NotificacoesCompraVenda))]
    [DataContract]
    public class NotificacoesCompraVenda : Entidade
    {
        #region Properties

        [DataMember]
        public string IdPc { get; set; }

        [DataMember]
        public TipoAlteracaoEnum TipoAlteracao { get; set; }

        /// <summary>
        /// Refers to the product by id only, unlike entities that hold a Produto object.
        /// </summary>
        [DataMember]
        public int ProdutoId { get; set; }

        [DataMember]
        public bool InformouLote { get; set; }

        /// <summary>
        /// Quantidade and QtdUnidade are separate whole-number counts; no rule here relates them,
        /// with or without Fracionado set.
        /// </summary>
        [DataMember]
        public int Quantidade { get; set; }

        [DataMember]
        public int QtdUnidade { get; set; }

        /// <summary>
        /// Nullable, so a notification with no sale leaves it null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DataVenda { get; set; }

        [DataMember]
        public bool Fracionado { get; set; }

        [DataMember]
        public bool DescontoBloqueado { get; set; }

        /// <summary>
        /// Prices and discounts are decimal and unchecked here; nothing keeps PrecoVenda under
        /// PmcUnitario or a discount under DescontoMaximo.
        /// </summary>
        [DataMember]
        public decimal ValorMs { get; set; }

        [DataMember]
        public decimal PrecoUnitario { get; set; }

        [DataMember]
        public decimal PrecoVenda { get; set; }

        [DataMember]
        public decimal PmcUnitario { get; set; }

        [DataMember]
        public decimal DescontoMaximo { get; set; }

        [DataMember]
        public decimal PrecoUltimaCompra { get; set; }

        [DataMember]
        public decimal PrecoUltimaVenda { get; set; }

        [DataMember]
        public decimal DescontoPrecoCompra { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string EanSecundario { get; set; }

        [DataMember]
        public bool Ativo { get; set; }

        [DataMember]
        public string DescricaoCompleta { get; set; }

        [DataMember]
        public int Cfop { get; set; }

        [DataMember]
        public string NomeTipo { get; set; }

        [DataMember]
        public string NomeCategoria { get; set; }

        /// <summary>
        /// Promocoes and PrecosPromocoes are single strings; any list held in them must be split by
        /// the reader.
        /// </summary>
        [DataMember]
        public string Promocoes { get; set; }

        [DataMember]
        public string PrecosPromocoes { get; set; }

        [DataMember]
        public string Secao { get; set; }

        [DataMember]
        public string CorSecao { get; set; }

        [DataMember]
        public string Prateleira { get; set; }

        [DataMember]
        public string CorPrateleira { get; set; }

        [DataMember]
        public string PosicaoPrateleira { get; set; }

        [DataMember]
        public string Objeto { get; set; }

        /// <summary>
        /// Returns a fixed label rather than any field values.
        /// </summary>
        public override string ToString()
        {
            return "NotificacoesCompraVenda";
        }

        #endregion Properties

    }
}
