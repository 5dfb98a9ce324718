/*
 * Holds one NFe sales item row on top of Entidade, marked as a data contract so that
 * DataContractSerializer writes only members tagged DataMember. Every property but IdDrogaria has
 * that tag, so the other properties travel in serialized form while the store id stays out.
 * Note-level values such as NumNf, ChaveNfe and ValorNfe repeat on each item row of the same note.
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
	[ClasseTabela("Relatório de vendas de NFe")]
	public class ViewVendasNfeReport : Entidade
	{
		#region Atributos

		/// <summary>
		/// No DataMember here, so this value is left out when the object goes through
		/// DataContractSerializer, even though it still has a column name.
		/// </summary>
		[DisplayName("id_drogaria")]
		public int IdDrogaria { get; set; }

		[DataMember]
		[DisplayName("id_itemnotafiscal")]
		public int IdItemNotaFiscal { get; set; }

		[DataMember]
		[DisplayName("id_notafiscal")]
		public int IdNotaFiscal { get; set; }

		[DataMember]
		[DisplayName("num_nf")]
		public int NumNf { get; set; }

		[DataMember]
		[DisplayName("chave_nfe")]
		public String ChaveNfe { get; set; }

		[DataMember]
		[DisplayName("data_emissao")]
		public DateTime DataEmissao { get; set; }

		[DataMember]
		[DisplayName("descricao")]
		public String Descricao { get; set; }

		[DataMember]
		[DisplayName("ean")]
		public String Ean { get; set; }

		[DataMember]
		[DisplayName("id_produto")]
		public int IdProduto { get; set; }

		[DataMember]
		[DisplayName("id_tipoproduto")]
		public int IdTipoProduto { get; set; }

		[DataMember]
		[DisplayName("nome_tipoproduto")]
		public String NomeTipoProduto { get; set; }
		
		[DataMember]
		[DisplayName("id_categoria")]
		public int IdCategoria { get; set; }

		[DataMember]
		[DisplayName("nome_categoria")]
		public string NomeCategoria { get; set; }

		[DataMember]
		[DisplayName("ncm")]
		public string Ncm { get; set; }

		[DataMember]
		[DisplayName("ncm_imendes")]
		public string NcmImendes { get; set; }

		[DataMember]
		[DisplayName("quantidade")]
		public int Quantidade { get; set; }

		[DataMember]
		[DisplayName("valor_produto")]
		public Decimal ValorProduto { get; set; }

		/// <summary>
		/// Stored separately from ValorProduto and Quantidade. Nothing here multiplies or compares
		/// them.
		/// </summary>
		[DataMember]
		[DisplayName("valor_venda")]
		public Decimal ValorVenda { get; set; }

		/// <summary>
		/// An int code whose meaning is set by the data source; the class does not check its range.
		/// </summary>
		[DataMember]
		[DisplayName("negativa_positiva")]
		public int NegativaPositiva { get; set; }

		[DataMember]
		[DisplayName("descricao_destinatario")]
		public String DescricaoDestinatario { get; set; }

		[DataMember]
		[DisplayName("valor_nfe")]
		public Decimal ValorNfe { get; set; }

		[DataMember]
		[DisplayName("natureza_operacao")]
		public String NaturezaOperacao { get; set; }

		[DataMember]
		[DisplayName("id_funcionario")]
		public int IdFuncionario { get; set; }

		#endregion
	}
}
