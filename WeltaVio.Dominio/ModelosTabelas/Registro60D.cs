/*
 * Serializable per-item record keyed by Ean and Data, with rate, tax situation, total quantity and
 * total value; it holds no logic.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Registro60D))]
    [DataContract]
    public class Registro60D : Entidade
    {
        [DataMember]
        public string Ean { get; set; }

        /// <summary>
        /// Decimal here, while Registro60A keeps its Aliquota as text.
        /// </summary>
        [DataMember]
        public Decimal Aliquota { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public SituacaoTributariaEnum SituacaoTributaria { get; set; }

        [DataMember]
        public Decimal QuantidadeTotal { get; set; }

        [DataMember]
        public Decimal TotalItem { get; set; }
    }
}
