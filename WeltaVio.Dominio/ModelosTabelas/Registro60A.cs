/*
 * Serializable record with a rate as text, a decimal total and a terminal number, linked to its
 * Registro60M through Registro60MFk; it holds no logic.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Registro60A))]
    [DataContract]
    public class Registro60A : Entidade
    {
        [DataMember]
        public string Aliquota { get; set; }

        [DataMember]
        public Decimal Totalizador { get; set; }

        [DataMember]
        public int Terminal { get; set; }

        [DataMember]
        public Registro60M Registro60MFk { get; set; }
    }
}
