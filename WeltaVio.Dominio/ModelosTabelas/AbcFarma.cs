/*
 * Describes one product record as a flat, serializable entity with no behavior of its own. Every
 * property is a plain auto-property marked DataMember, so a DataContract serializer carries all of
 * them, and nothing is computed or checked here. Most decimal members come in Pco, Pla and Fra
 * triplets that share a suffix.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// KnownType names the class itself. DataContract limits serialization to members marked
    /// DataMember, so a new property without that attribute would be dropped on the wire.
    /// </summary>
    [KnownType(typeof(AbcFarma))]
    [DataContract]
    [ClasseTabela("Itens da ABCFarma")]
    public class AbcFarma : Entidade
    {
        /// <summary>
        /// Codes and descriptions are strings that stay null until assigned, so readers must allow
        /// for null as well as empty values.
        /// </summary>
        [DataMember]
        public string MedAbc { get; set; }

        [DataMember]
        public string MedCtr { get; set; }

        [DataMember]
        public string MedLab { get; set; }

        [DataMember]
        public string LabNom { get; set; }

        [DataMember]
        public string MedDes { get; set; }

        [DataMember]
        public string MedApr { get; set; }

        /// <summary>
        /// Each suffix groups three decimals, Pco, Pla and Fra, in that order, so a new suffix
        /// needs all three to keep the pattern uniform. Unset decimals read as 0.
        /// </summary>
        [DataMember]
        public decimal MedPco18 { get; set; }

        [DataMember]
        public decimal MedPla18 { get; set; }

        [DataMember]
        public decimal MedFra18 { get; set; }

        [DataMember]
        public decimal MedPco17 { get; set; }

        [DataMember]
        public decimal MedPla17 { get; set; }

        [DataMember]
        public decimal MedFra17 { get; set; }

        [DataMember]
        public decimal MedPco12 { get; set; }

        [DataMember]
        public decimal MedPla12 { get; set; }

        [DataMember]
        public decimal MedFra12 { get; set; }

        /// <summary>
        /// MedUni is the only int here and defaults to 0 when not filled.
        /// </summary>
        [DataMember]
        public int MedUni { get; set; }

        [DataMember]
        public decimal MedIpi { get; set; }

        /// <summary>
        /// An unassigned DateTime is DateTime.MinValue rather than null, so a missing date can't be
        /// told apart from that value.
        /// </summary>
        [DataMember]
        public DateTime MedDtvig { get; set; }

        /// <summary>
        /// Boolean flags default to false, so an absent value and an explicit false look the same.
        /// </summary>
        [DataMember]
        public bool Exp13 { get; set; }

        [DataMember]
        public string MedBarra { get; set; }

        [DataMember]
        public bool MedRef { get; set; }

        [DataMember]
        public string MedNegPos { get; set; }

        [DataMember]
        public string MedPrinci { get; set; }

        [DataMember]
        public decimal MedPco19 { get; set; }

        [DataMember]
        public decimal MedPla19 { get; set; }

        [DataMember]
        public decimal MedFra19 { get; set; }

        [DataMember]
        public decimal MedPcozfm { get; set; }

        [DataMember]
        public decimal MedPlazfm { get; set; }

        [DataMember]
        public decimal MedFrazfm { get; set; }

        [DataMember]
        public decimal MedPco0 { get; set; }

        [DataMember]
        public decimal MedPla0 { get; set; }

        [DataMember]
        public decimal MedFra0 { get; set; }

        [DataMember]
        public string MedVarPre { get; set; }

        [DataMember]
        public string MedVarPreReal { get; set; }

        [DataMember]
        public string MedRegiMs { get; set; }

        /// <summary>
        /// These flags are independent bools, and nothing here stops several of them from being
        /// true at once.
        /// </summary>
        [DataMember]
        public bool Desativo { get; set; }

        [DataMember]
        public bool Reativo { get; set; }

        [DataMember]
        public bool CodNovo { get; set; }

        [DataMember]
        public bool NovoCodBarras { get; set; }

        [DataMember]
        public bool MudClass { get; set; }

        [DataMember]
        public bool MudRegms { get; set; }

        [DataMember]
        public bool MudCodIn { get; set; }

        [DataMember]
        public string MedTipMed { get; set; }

        [DataMember]
        public decimal MedPco20 { get; set; }

        [DataMember]
        public decimal MedPla20 { get; set; }

        [DataMember]
        public decimal MedFra20 { get; set; }

        [DataMember]
        public decimal MedPco175 { get; set; }

        [DataMember]
        public decimal MedPla175 { get; set; }

        [DataMember]
        public decimal MedFra175 { get; set; }

        /// <summary>
        /// The Z suffixes follow the same Pco, Pla, Fra order as the plain suffixes.
        /// </summary>
        [DataMember]
        public decimal MedPcoZ18 { get; set; }

        [DataMember]
        public decimal MedPlaZ18 { get; set; }

        [DataMember]
        public decimal MedFraZ18 { get; set; }

        [DataMember]
        public decimal MedPcoZ17 { get; set; }

        [DataMember]
        public decimal MedPlaZ17 { get; set; }

        [DataMember]
        public decimal MedFraZ17 { get; set; }

        /// <summary>
        /// These three shorten the prefixes to Pc, Pl and Fr, so code that builds property names
        /// from the Pco, Pla, Fra pattern would not find them.
        /// </summary>
        [DataMember]
        public decimal MedPcZ175 { get; set; }

        [DataMember]
        public decimal MedPlZ175 { get; set; }

        [DataMember]
        public decimal MedFrZ175 { get; set; }

        /// <summary>
        /// The remaining members are strings again, so no format or length is enforced on them.
        /// </summary>
        [DataMember]
        public string MedNcm { get; set; }

        [DataMember]
        public string MedDcb { get; set; }

        [DataMember]
        public string MedCas { get; set; }

        [DataMember]
        public string MedAtc { get; set; }

        [DataMember]
        public string MedClater { get; set; }

        [DataMember]
        public string MedTarja { get; set; }

        [DataMember]
        public string MedPor344 { get; set; }

        [DataMember]
        public string MedTiss { get; set; }

        [DataMember]
        public string MedConf87 { get; set; }

        [DataMember]
        public string MedCap { get; set; }

        [DataMember]
        public string NomeMedRef { get; set; }
    }
}
