/*
 * Holds one card sale row on top of Entidade as a data contract, so only DataMember properties are
 * written by DataContractSerializer. Item, barcode and NCM data each arrive in a single string per
 * sale.
 */
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.Relatorios
{
	[DataContract]
	[DisplayName]
	[ClasseTabela("Relatório de vendas de cartão")]
	public class ViewVendasTefPosReport : Entidade
	{
		#region Atributos

		/// <summary>
		/// Without DataMember, this id is left out of serialized output.
		/// </summary>
		[DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

		[DataMember]
		[DisplayName("coo")]
		public int Coo { get; set; }

		[DataMember]
		[DisplayName("nome_cliente")]
		public string NomeCliente { get; set; }

		[DataMember]
		[DisplayName("endereco_cliente")]
		public string EnderecoCliente { get; set; }

		[DataMember]
		[DisplayName("telefones")]
		public string Telefones { get; set; }

		[DataMember]
		[DisplayName("cnpj_cpf")]
		public string CnpjCpf { get; set; }

		[DataMember]
		[DisplayName("itens")]
		public string Itens { get; set; }

		[DataMember]
		[DisplayName("eans")]
		public string Eans { get; set; }

		[DataMember]
		[DisplayName("ncms")]
		public string Ncms { get; set; }

		[DataMember]
		[DisplayName("valor")]
		public decimal Valor { get; set; }

		[DataMember]
		[DisplayName("data_hora_cupom")]
		public DateTime DataHoraCupom { get; set; }

		/// <summary>
		/// Kept as the raw code. No label property exists here as it does in
		/// ViewConferenciaCaixaReport.
		/// </summary>
		[DataMember]
		[DisplayName("meio_pagamento")]
		public int MeioPagamento { get; set; }

		#endregion
	}
}
