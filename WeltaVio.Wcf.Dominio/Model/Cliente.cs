/*
 * Cliente is a flat WCF data contract for a customer: identity and contact strings, linked contact
 * and city objects, billing flags and dates, machine counts and aggregate debt figures. Every
 * property is a DataMember, so all of it is serialized, and the class holds no logic or
 * validation.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
	[DataContract]
	public class Cliente : Entidade
	{
		[DataMember]
		public string RazaoSocial { get; set; }
		[DataMember]
		public string NomeFantasia { get; set; }
		[DataMember]
		public string Cnpj { get; set; }
		[DataMember]
		public string Contato { get; set; }
		[DataMember]
		public string Telefone { get; set; }
		[DataMember]
		public string Email { get; set; }
		[DataMember]
		public string Endereco { get; set; }
		[DataMember]
		public ContatoEmpresa ContatoEmpresaFk { get; set; }
		[DataMember]
		public Cidade CidadeFk { get; set; }
		[DataMember]
		public string Bairro { get; set; }
		/// <summary>
		/// Uf is its own string here, separate from the Uf on CidadeFk, and nothing keeps the two
		/// in step.
		/// </summary>
		[DataMember]
		public string Uf { get; set; }
		[DataMember]
		public string Cep { get; set; }
		[DataMember]
		public string NomeRl { get; set; }
		[DataMember]
		public string CpfRl { get; set; }
		/// <summary>
		/// These DateTime properties are non-nullable, so an unset date is serialized as
		/// DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime DataInicialUsuario { get; set; }
		[DataMember]
		public DateTime DataUltimoBoleto { get; set; }
		[DataMember]
		public bool UltimoBoletoPago { get; set; }
		[DataMember]
		public bool Ativo { get; set; }
		[DataMember]
		public bool Teste { get; set; }
		[DataMember]
		public bool SolicitouBoleto { get; set; }
		[DataMember]
		public int NumeroComputadores { get; set; }
		[DataMember]
		public int RepresentanteId { get; set; }
		[DataMember]
		public string NomeRepresentante { get; set; }
		[DataMember]
		public bool IncluiMensalidadeDramerelDocs { get; set; }
		[DataMember]
		public string ConnectionStringCaixa { get; set; }
		[DataMember]
		public string PcNameAndIpCsv { get; set; }
		[DataMember]
		public DateTime DataUltimoBackup { get; set; }
        /// <summary>
        /// Nothing in this class computes these totals, so whatever builds the Cliente must set
        /// them.
        /// </summary>
        [DataMember]
        public int QtdeClientesComDivida { get; set; }
        [DataMember]
        public decimal TotalDividas { get; set; }
        [DataMember]
        public int QtdeClientesEmAtraso { get; set; }
        [DataMember]
        public string TipoCliente { get; set; }
    }
}
