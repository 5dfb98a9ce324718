/*
 * Flat product row with descriptions, prices, barcodes, stock and sales figures, store data and
 * status display fields. Besides data it carries a public HandlerReservarProduto delegate that
 * ReservarProduto invokes with this object as sender, so whoever holds a row can react to a
 * reserve request without the row knowing the handler.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// No DataContract or KnownType attribute is applied here, and DataMember marks take effect
    /// only on a type marked DataContract.
    /// </summary>
    [ClasseTabela("ProdutoSincronizado")]
    public class ProdutoSincronizado : Entidade
    {

        /// <summary>
        /// A public delegate field, not an event: any caller may assign, replace or invoke it, and
        /// assigning with = replaces every earlier handler.
        /// </summary>
        public System.EventHandler HandlerReservarProduto;




        [DataMember]
        public int ProdutoId { get; set; }

        [DataMember]
        public string DescricaoApresentacao { get; set; }
        [DataMember]
        public string DescricaoCompleta { get; set; }
        [DataMember]
        public string NomeLaboratorio { get; set; }
        [DataMember]
        public decimal PrecoVenda { get; set; }
        [DataMember]
        public decimal PrecoUnitario { get; set; }
        [DataMember]
        public decimal PmcPrecoUnitario { get; set; }
        [DataMember]
        public string CodBarras { get; set; }
        [DataMember]
        public string CodBarrasSecundario { get; set; }
        [DataMember]
        public string CodBarrasTerciario { get; set; }
        [DataMember]
        public string Ncm { get; set; }
        [DataMember]
        public int Estoque { get; set; }
        [DataMember]
        public decimal PrecoUltimaCompra { get; set; }
        [DataMember]
        public decimal PrecoUltimaVenda { get; set; }
        [DataMember]
        public int Ativo { get; set; }
        [DataMember]
        public decimal Aliquota { get; set; }
        [DataMember]
        public string UnidadeAbreviada { get; set; }
        [DataMember]
        public string IsFp { get; set; }
        [DataMember]
        public decimal PrecoFp { get; set; }
        [DataMember]
        public string Promocoes { get; set; }
        [DataMember]
        public string PrecosPromocoes { get; set; }
        [DataMember]
        public string PrincipiosAtivos { get; set; }
        [DataMember]
        public string NomeTipo { get; set; }
        [DataMember]
        public string NomeCategoria { get; set; }
        [DataMember]
        public int QtdCaixa { get; set; }
        [DataMember]
        public System.DateTime DataUltimaVenda { get; set; }
        [DataMember]
        public int QtdVendidaUltimoMes { get; set; }
        [DataMember]
        public int EstoqueMinimo { get; set; }
        [DataMember]
        public int DrogariaId { get; set; }
        [DataMember]
        public string Loja { get; set; }
        [DataMember]
        public string Cor { get; set; }

        /// <summary>
        /// StatusSource starts as a WPF pack URI to an image resource in the WeltaVio.Sistema
        /// assembly, so a new row holds that image path until a status is set.
        /// </summary>
        private string _statusSource = "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
        [DataMember]
        public string StatusSource { get { return _statusSource; } set { _statusSource = value; } }
        [DataMember]
        public string DescricaoStatus { get; set; }

        /// <summary>
        /// Does nothing when no handler is assigned; otherwise calls it synchronously on the
        /// calling thread with empty EventArgs.
        /// </summary>
        public void ReservarProduto()
        {
            if (HandlerReservarProduto != null) HandlerReservarProduto(this, new System.EventArgs());
        }
    }
}
