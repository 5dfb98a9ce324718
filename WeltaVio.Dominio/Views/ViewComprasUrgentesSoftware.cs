/*
 * Row model for a report of products expected to run short of stock. It holds last-purchase, sales
 * and stock-duration figures for one product, plus a hook for opening that product's details. Code
 * that builds the row fills the properties, and whoever shows it assigns HandlerDetalhesItem
 * before Detalhes is called.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Util.Attributes;
    using System.ComponentModel;

    [DisplayName]
    [ClasseTabela("Relação produtos com previsão de falta de estoque")]
    public class ViewComprasUrgentesSoftware
    {
        /// <summary>
        /// This is a public delegate field, not an event, so assigning it with = replaces any
        /// handler already attached; while it is null, Detalhes does nothing.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("descricao_completa")]
        public string DescricaoCompleta { get; set; }

        [DisplayName("cod_barras")]
        public string CodBarras { get; set; }

        [DisplayName("laboratorio")]
        public string Laboratorio { get; set; }

        [DisplayName("estoque_produto")]
        public int EstoqueProduto { get; set; }

        [DisplayName("preco_ultima_compra")]
        public decimal PrecoUltimaCompra { get; set; }

        [DisplayName("fornecedor_ultima_compra")]
        public string FornecedorUltimaCompra { get; set; }

        [DisplayName("quantidade_ultima_compra")]
        public int QuantidadeUltimaCompra { get; set; }

        [DisplayName("descricao_media_vendas")]
        public string DescricaoMediaVendas { get; set; }

        [DisplayName("dias_duracao_estoque")]
        public long DiasDuracaoEstoque { get; set; }
        
        [DisplayName("descricao_duracao_estoque")]
        public string DescricaoDuracaoEstoque { get; set; }

        [DisplayName("data_primeira_venda")]
        public DateTime DataPrimeiraVenda { get; set; }
        
        [DisplayName("data_ultima_venda")]
        public DateTime DataUltimaVenda { get; set; }
        
        [DisplayName("quantidade_total_vendida")]
        public int QuantidadeTotalVendida { get; set; }

        /// <summary>
        /// Unlike every other property in this class it has no DisplayName, so code that reads that
        /// attribute finds no name on it.
        /// </summary>
        public decimal FrequenciaVendaProduto { get; set; }

        /// <summary>
        /// Raises HandlerDetalhesItem with this row as sender and a fresh empty EventArgs; the null
        /// check keeps a call with no handler attached from throwing.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }
    }
}
