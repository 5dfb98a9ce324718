/*
 * Carries one summary record: SerieEcf, Crz and Coo identifiers, sales and discount totals, taxed
 * totals split by numeric suffix, and an optional DataReducaoZ. It holds no logic, so nothing
 * relates VendaBruta, TotalDescontoCancelamento and VendaLiquida or sums the TotalTributado
 * fields; callers fill each total themselves.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using WeltaVio.Dominio.Util;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(MapaResumo))]
    [DataContract]
    public class MapaResumo : Entidade
    {
        [DataMember]
        public string SerieEcf { get; set; }
        [DataMember]
        public int Crz { get; set; }
        [DataMember]
        public int Coo { get; set; }
        /// <summary>
        /// Totals are decimal, so cent values such as 0.10 add exactly.
        /// </summary>
        [DataMember]
        public decimal VendaBruta { get; set; }
        [DataMember]
        public decimal TotalDescontoCancelamento { get; set; }
        [DataMember]
        public decimal TotalIss { get; set; }
        [DataMember]
        public decimal VendaLiquida { get; set; }
        [DataMember]
        public decimal TotalTributado7 { get; set; }
        [DataMember]
        public decimal TotalTributado12 { get; set; }
        [DataMember]
        public decimal TotalTributado17 { get; set; }
        [DataMember]
        public decimal TotalTributado175 { get; set; }
        [DataMember]
        public decimal TotalTributado18 { get; set; }
        [DataMember]
        public decimal TotalTributado19 { get; set; }
        [DataMember]
        public decimal TotalTributado20 { get; set; }
        [DataMember]
        public decimal TotalIsentasNaoTributadas { get; set; }
        [DataMember]
        public decimal TotalSubstituicaoTributaria { get; set; }
        [DataMember]
        public decimal TotalOutras { get; set; }
        [DataMember]
        public string Observacao { get; set; }
        /// <summary>
        /// Nullable so a record can lack this date; the decimal totals instead default to 0 when
        /// unset.
        /// </summary>
        [DataMember]
        public DateTime? DataReducaoZ { get; set; }
    }
}
