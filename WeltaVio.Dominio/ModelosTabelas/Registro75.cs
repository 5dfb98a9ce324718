/*
 * Serializable product record with Ean, descricao, price, rate and unit text; it holds no logic.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Registro75))]
    [DataContract]
    public class Registro75 : Entidade
    {
        [DataMember]
        public string Ean { get; set; }

        /// <summary>
        /// Lower-case name as declared; DataMember sets no Name, so the contract member uses this
        /// name too.
        /// </summary>
        [DataMember]
        public string descricao { get; set; }

        [DataMember]
        public Decimal Preco { get; set; }

        [DataMember]
        public Decimal Aliquota { get; set; }

        [DataMember]
        public string Unidade { get; set; }
    }
}
