/*
 * Describes an inventory session by description, date and closed flag, and derives a status label
 * from that flag.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(InventarioDrogaria))]
    [DataContract]
    public class InventarioDrogaria : Entidade
    {
       
        public override string ToString()
        {
            return "Inventário";
        }

        
        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public DateTime DataInventario { get; set; }

        
        [DataMember]
        public bool Fechado { get; set; }

        
        [DataMember]
        public string Status
        {
            get
            {
                // True gives "Fechado" and false "Aberto"; the empty private setter discards any
                // value received on deserialization.
                return Fechado ? "Fechado" : "Aberto";
            }
            private set { }
        }
    }
}
