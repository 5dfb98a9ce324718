/*
 * Serializable header record with emission and movement dates and times, a serial text, reset and
 * reduction counters, the CooInicial–CooFinal range, gross sale, GrandeTotal and a terminal
 * number. Registro60A entries point back to it through Registro60MFk.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Registro60M))]
    [DataContract]
    public class Registro60M : Entidade
    {
        [DataMember]
        public DateTime DataEmissao { get; set; }

        [DataMember]
        public DateTime HoraEmissao { get; set; }

        [DataMember]
        public DateTime DataMovimento { get; set; }

        [DataMember]
        public string SerieEcf { get; set; }

        [DataMember]
        public int ContadorReinicio { get; set; }

        [DataMember]
        public int ContadorReducao { get; set; }

        [DataMember]
        public int CooInicial { get; set; }

        [DataMember]
        public int CooFinal { get; set; }

        [DataMember]
        public Decimal VendaBruta { get; set; }

        [DataMember]
        public Decimal GrandeTotal { get; set; }

        [DataMember]
        public int Terminal { get; set; }

        /// <summary>
        /// Empty constructor, so every property starts at its type default: DateTime.MinValue, zero
        /// or null.
        /// </summary>
        public Registro60M()
        {

        }
    }
}
