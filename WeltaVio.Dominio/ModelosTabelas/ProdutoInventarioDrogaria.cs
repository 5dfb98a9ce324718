/*
 * Records one product line of an inventory: the inventory and product it belongs to, the previous
 * quantity, the new quantity and whether it is an entry.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ProdutoInventarioDrogaria))]
    [DataContract]
    public class ProdutoInventarioDrogaria : Entidade
    {
       
        public override string ToString()
        {
            return "Produto do inventário";
        }

        
        [DataMember]
        public InventarioDrogaria InventarioDrogariaFk { get; set; }

        
        [DataMember]
        public int QuantidadeAnterior { get; set; }

        
        [DataMember]
        public bool IsEntrada { get; set; }

        
        [DataMember]
        public int Quantidade { get; set; }

      
        [DataMember]
        public Produto ProdutoFk { get; set; }
    }
}
