/*
 * Holds one row of a stock-exit report tied to sales, with the same fields as the general exit row
 * plus IdItemCupomFiscal. It is a plain settable container with no logic.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de histórico de saidas por venda")]
    public class ViewSaidasVendaReport
    {
        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("id_tipoproduto")]
        public int IdTipoProduto { get; set; }

        [DisplayName("id_categoria")]
        public int IdCategoria { get; set; }

        [DisplayName("id_dadosloteproduto")] 
        public int IdDadosLoteProduto { get; set; }

        /// <summary>
        /// The one field missing from ViewSaidasReport, and it links this exit row to a fiscal
        /// receipt item.
        /// </summary>
        [DisplayName("id_itemcupomfiscal")] 
        public int IdItemCupomFiscal { get; set; }

        [DisplayName("data_entrada_saida")] 
        public DateTime DataEntradaSaida { get; set; }

        [DisplayName("descricao_completa")] 
        public string DescricaoCompleta { get; set; }

        [DisplayName("qtd_unidade")] 
        public int QtdUnidade { get; set; }

        [DisplayName("ean13")] 
        public string Ean13 { get; set; }

        [DisplayName("lote")] 
        public string Lote { get; set; }

        [DisplayName("historico")] 
        public string Historico { get; set; }

        [DisplayName("is_saida_vencido")] 
        public int IsSaidaVencido { get; set; }

        [DisplayName("data_fabricacao")] 
        public DateTime DataFabricacao { get; set; }

        [DisplayName("data_validade")] 
        public DateTime DataValidade { get; set; }
    }
}
