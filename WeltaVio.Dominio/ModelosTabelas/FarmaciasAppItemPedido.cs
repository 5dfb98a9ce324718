/*
 * One order line tied to its parent FarmaciasAppPedido. It carries FarmaciasAppItemId, quantity,
 * unit and total prices, SKU, description and EAN, and ToString gives a fixed label.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(FarmaciasAppItemPedido))]
    [DataContract]
    [ClasseTabelaAttribute("FarmaciasAppPedido")]
    public class FarmaciasAppItemPedido : Entidade {
        #region [ METODOS ]
        public override string ToString() {
            return "Item Pedido Farmacias app";
        }
        #endregion

        [DataMember] public FarmaciasAppPedido FarmaciasAppPedidoFk { get; set; }
        [DataMember] public int FarmaciasAppItemId { get; set; }
        [DataMember] public int Quantidade { get; set; }
        [DataMember] public decimal PrecoUnitario { get; set; }
        /// <summary>
        /// PrecoTotal is stored as received; nothing here computes it from Quantidade and
        /// PrecoUnitario.
        /// </summary>
        [DataMember] public decimal PrecoTotal { get; set; }
        [DataMember] public string Sku { get; set; }
        [DataMember] public string Descricao { get; set; }
        [DataMember] public string Ean { get; set; }
    }
}
