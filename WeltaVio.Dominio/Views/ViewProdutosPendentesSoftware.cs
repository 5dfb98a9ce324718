/*
 * Holds one product line pending from an NF-e import: barcode, description, commercial unit,
 * laboratory, type, unit and sale prices and quantity, plus a Marcado selection flag. Alterar
 * raises ItemAlterado with this row as sender for any subscribers.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Produtos pendentes da importação de NF-e")]
    public class ViewProdutosPendentesSoftware
    {
        /// <summary>
        /// A public delegate field rather than an event, so outside code can invoke or replace it
        /// as well as subscribe to it.
        /// </summary>
        public EventHandler ItemAlterado;

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("codigo_barra")]
        public string CodigoBarra { get; set; }

        [DisplayName("descricao_completa")]
        public string DescricaoCompleta { get; set; }

        [DisplayName("unidade_comercial")]
        public string UnidadeComercial { get; set; }

        [DisplayName("id_laboratorio")]
        public int IdLaboratorio { get; set; }

        [DisplayName("id_tipo_produto")]
        public int IdTipoProduto { get; set; }

        [DisplayName("preco_unitario")]
        public decimal PrecoUnitario { get; set; }

        [DisplayName("preco_venda")]
        public decimal PrecoVenda { get; set; }

        [DisplayName("quantidade")]
        public int Quantidade { get; set; }

        /// <summary>
        /// Does nothing when no handler is attached, and otherwise handlers get this row as sender
        /// along with empty EventArgs.
        /// </summary>
        public void Alterar()
        {
            if (ItemAlterado != null)
                ItemAlterado(this, new EventArgs());
        }

        public Boolean Marcado { get; set; }
    }
}
