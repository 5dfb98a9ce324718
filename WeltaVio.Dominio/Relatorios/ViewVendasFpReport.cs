/*
 * Holds one sold item of a Farmácia Popular sales report, flattening item, receipt, customer and
 * employee data into one row. This covers item price, discount, subsidy and authorization number;
 * the receipt's id, time, totals, cancellation and COO; and the customer's name, address, phones,
 * document and type. It also covers the selling employee and user, the program's finalized,
 * confirmed and digitized markers, and the prescription date. It inherits from Entidade and is a
 * DataContract, so each DataMember property is serialized, while SelecionouVendaAnteriorFp, which
 * lacks DataMember, is left out.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;
using System.Runtime.Serialization;


namespace WeltaVio.Dominio.Relatorios
{
    [DataContract]
    [DisplayName]
    [ClasseTabela("Relatório de vendas de farmácia popular")]    
    public class ViewVendasFpReport : Entidade
    {
        [DataMember]
        [DisplayName("id_itemcupomfiscal")]
        public int IdItemCupomFiscal { get; set; }

        [DataMember]
        [DisplayName("quantidade_itens")]
        public int QuantidadeItens { get; set; }

        /// <summary>
        /// Preco, Desconto and PrecoComDesconto are stored separately, so nothing here checks that
        /// PrecoComDesconto equals Preco minus Desconto.
        /// </summary>
        [DataMember]
        [DisplayName("preco")]
        public decimal Preco { get; set; }

        [DataMember]
        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DataMember]
        [DisplayName("numero_autorizacao")]
        public string NumeroAutorizacao { get; set; }
        
        [DataMember]
        [DisplayName("preco_com_desconto")]
        public decimal PrecoComDesconto { get; set; }

        [DataMember]
        [DisplayName("valor_subsidio_fp")]
        public decimal ValorSubsidioFp { get; set; }

        [DataMember]
        [DisplayName("ean13")]
        public string Ean13 { get; set; }

        [DataMember]
        [DisplayName("descricao")]
        public string Descricao { get; set; }

        [DataMember]
        [DisplayName("id_cupomfiscal")]
        public int IdCupomFiscal { get; set; }

        [DataMember]
        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        /// <summary>
        /// Receipt-level amounts sit next to the item-level ones, and no code here derives
        /// ValorPagoCupom from ValorCupom, DescontoCupom, ConvenioCupom and AcrescimoCupom.
        /// </summary>
        [DataMember]
        [DisplayName("valor_cupom")]
        public decimal ValorCupom { get; set; }

        [DataMember]
        [DisplayName("desconto_cupom")]
        public decimal DescontoCupom { get; set; }

        [DataMember]
        [DisplayName("convenio_cupom")]
        public decimal ConvenioCupom { get; set; }

        [DataMember]
        [DisplayName("acrescimo_cupom")]
        public decimal AcrescimoCupom { get; set; }

        [DataMember]
        [DisplayName("valor_pago_cupom")]
        public decimal ValorPagoCupom { get; set; }

        [DataMember]
        [DisplayName("cancelado")]
        public string Cancelado { get; set; }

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
        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DataMember]
        [DisplayName("tipo_cliente")]
        public int TipoCliente { get; set; }

        [DataMember]
        [DisplayName("coo")]
        public int Coo { get; set; }

        [DataMember]
        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DataMember]
        [DisplayName("grupo")]
        public int Grupo { get; set; }

        [DataMember]
        [DisplayName("id_funcionario")]
        public int IdFuncionario { get; set; }

        [DataMember]
        [DisplayName("nome_funcionario")]
        public string NomeFuncionario { get; set; }

        [DataMember]
        [DisplayName("cpf_funcionario")]
        public string CpfFuncionario { get; set; }

        /// <summary>
        /// FpFinalizado is a Boolean while FpConfirmado and Digitalizado are ints, so each needs
        /// its own kind of test.
        /// </summary>
        [DataMember]
        [DisplayName("fp_finalizado")]
        public Boolean FpFinalizado { get; set; }

        [DataMember]
        [DisplayName("fp_confirmado")]
        public int FpConfirmado { get; set; }

        [DataMember]
        [DisplayName("digitalizado")]
        public int Digitalizado { get; set; }
        
        [DataMember]
        [DisplayName("usuario")]
        public string Usuario { get; set; }

        [DataMember]
        [DisplayName("data_receita")]
        public DateTime DataReceita { get; set; }

        /// <summary>
        /// Left out of the data contract, so a deserialized copy comes back with this set to false
        /// whatever the sender held.
        /// </summary>
        [DisplayName("selecionou_venda_anterior_fp")]
        public Boolean SelecionouVendaAnteriorFp { get; set; }
    }
}
