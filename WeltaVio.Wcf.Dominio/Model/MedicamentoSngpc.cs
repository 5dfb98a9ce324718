/*
 * Data contract for a medicine record with registration, manufacturer, presentation and barcode
 * data, serialized along with the identity and timestamps inherited from Entidade.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [DataContract]
    [KnownType(typeof(MedicamentoSngpc))]
    public class MedicamentoSngpc : Entidade
    {
        [DataMember]
        public string NomeMedicamento { get; set; }

        [DataMember]
        public string NomeEmpresa { get; set; }

        [DataMember]
        public string CnpjEmpresa { get; set; }

        [DataMember]
        public string Autorizacao { get; set; }

        [DataMember]
        public string PrincipioAtivo { get; set; }

        [DataMember]
        public string Categoria { get; set; }

        [DataMember]
        public string Processo { get; set; }

        /// <summary>
        /// Held as text, unlike DataPublicacao, so no date parsing or validation happens on this
        /// value.
        /// </summary>
        [DataMember]
        public string VencimentoRegistro { get; set; }

        [DataMember]
        public string Apresentacao { get; set; }

        [DataMember]
        public string FormaFisica { get; set; }

        [DataMember]
        public int NumeroApresentacao { get; set; }

        /// <summary>
        /// Not set by any constructor, so a new instance holds DateTime.MinValue until assigned.
        /// </summary>
        [DataMember]
        public DateTime DataPublicacao { get; set; }

        /// <summary>
        /// Also plain text, so comparing or sorting it needs parsing first.
        /// </summary>
        [DataMember]
        public string Validade { get; set; }

        [DataMember]
        public string Registro { get; set; }

        [DataMember]
        public string Embalagem { get; set; }

        [DataMember]
        public string LocalFabricacao { get; set; }

        /// <summary>
        /// True marks the record as inactive; a new instance starts false and so counts as active.
        /// </summary>
        [DataMember]
        public bool Inativa { get; set; }

        [DataMember]
        public string CodigoBarras { get; set; }

        [DataMember]
        public int ClasseTerapeutica { get; set; }
    }
}
