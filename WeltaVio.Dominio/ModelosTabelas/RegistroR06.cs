/*
 * Serializable record with a user id, the counters Coo, Gnf, Grg and Cdc, and a Denominacao. It
 * also holds a final emission date and time, plus a payment of method, amount paid, reversal
 * indicator and amount reversed. It holds no logic.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(RegistroR06))]
    [DataContract]
    public class RegistroR06 : Entidade
    {
        [DataMember]
        public int UsuarioId { get; set; }

        [DataMember]
        public int Coo { get; set; }

        [DataMember]
        public int Gnf { get; set; }

        [DataMember]
        public int Grg { get; set; }

        [DataMember]
        public int Cdc { get; set; }

        [DataMember]
        public string Denominacao { get; set; }

        [DataMember]
        public DateTime DataFinalEmissao { get; set; }

        [DataMember]
        public DateTime HoraFinalEmissao { get; set; }

        [DataMember]
        public string MeioPagamento { get; set; }

        [DataMember]
        public Decimal ValorPago { get; set; }

        /// <summary>
        /// Kept as a string, not a bool, next to the decimal ValorEstornado.
        /// </summary>
        [DataMember]
        public string IndicadorEstorno { get; set; }

        [DataMember]
        public Decimal ValorEstornado { get; set; }
    }
}
