/*
 * Row type that links a coupon item to its coupon and promotion with a quantity. Each property is
 * named after its column through DisplayName, and ClasseTabela gives the view's description.
 */
using System.ComponentModel;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Relação de itens de cupom vinculados a promoções de quantidade limitada")]
    public class ViewItensCupomPromocaoSoftware : EntidadeView
    {
        [DisplayName("id_itemcupom")]
        public int IdItemCupom { get; set; }

        [DisplayName("id_cupom")]
        public int IdCupom { get; set; }

        [DisplayName("id_promocao")]
        public int IdPromocao { get; set; }

        [DisplayName("quantidade")]
        public int Quantidade { get; set; }
    }
}
