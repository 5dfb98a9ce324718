/*
 * Data contract for system and company information. Only members marked DataMember, plus the
 * inherited ones, are serialized; Ativo, the boleto fields and Valor stay local.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [DataContract]
    [KnownType(typeof(InfoSistema))]
    public class InfoSistema : Entidade
    {
        [DataMember]
        public string RazaoSocial { get; set; }

        [DataMember]
        public string NomeFantasia { get; set; }

        [DataMember]
        public string Cnpj { get; set; }

        [DataMember]
        public string Versao { get; set; }

        [DataMember]
        public DateTime DataUltimaUtilizacao { get; set; }

        /// <summary>
        /// Without DataMember, DataContractSerializer skips this and the members below, so they
        /// arrive at their defaults after deserialization.
        /// </summary>
        public string Ativo { get; set; }

        public string DataUltimoBoletoAberto { get; set; }

        public string IdentificacaoBoleto { get; set; }

        private decimal _valor;
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        /// <summary>
        /// Joins version, last use date, company names and CNPJ; the date is formatted with the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            return Versao + " - " + DataUltimaUtilizacao + "  " + RazaoSocial + "  " + NomeFantasia + "  " + Cnpj;
        }
    }
}
