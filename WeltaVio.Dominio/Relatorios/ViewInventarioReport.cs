/*
 * Holds one row of an inventory report, joining the inventory header (id, date, closed flag,
 * description) with one counted product's line: its ids, description, barcode, prior quantity,
 * movement direction, moved quantity, resulting quantity and change date. It is a plain settable
 * container with no logic.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de inventario")]
    public class ViewInventarioReport
    {
        [DisplayName("id_inventario")]
        public int IdInventario { get; set; }

        [DisplayName("id_produtoInventario")] 
        public int IdProdutoInventario { get; set; }

        [DisplayName("id_produto")] 
        public int IdProduto { get; set; }

        [DisplayName("descricao_completa")] 
        public string DescricaoCompleta { get; set; }

        [DisplayName("ean13")] 
        public string Ean13 { get; set; }
        
        [DisplayName("data_inventario")] 
        public DateTime DataInventario { get; set; }

        [DisplayName("fechado")] 
        public int Fechado { get; set; }
        
        [DisplayName("descricao_inventario")] 
        public string DescricaoInventario { get; set; }

        [DisplayName("quantidade_anterior")] 
        public int QuantidadeAnterior { get; set; }

        [DisplayName("is_entrada")] 
        public Boolean IsEntrada { get; set; }

        [DisplayName("quantidade")] 
        public int Quantidade { get; set; }

        /// <summary>
        /// Stored as given, so no code here derives it from QuantidadeAnterior, Quantidade and
        /// IsEntrada or checks that they agree.
        /// </summary>
        [DisplayName("quantidade_final")] 
        public int QuantidadeFinal { get; set; }

        [DisplayName("data_alteracao_produto")] 
        public DateTime DataAlteracaoProduto { get; set; }
    }
}
