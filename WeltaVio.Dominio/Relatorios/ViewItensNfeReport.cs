/*
 * Holds one line of a report on the system's invoice items, placing invoice-level data (ids,
 * number, access key, total, emission and entry or exit dates, return code, type, supplier and
 * recipient) next to item-level data (description, barcode, product, quantity, unit and total
 * values, discount, CFOP code and ST marker). It holds values only, with no logic.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Itens das Notas fiscais do sistema")]
    public class ViewItensNfeReport
    {
        [DisplayName("id_nf")]
        public int IdNf { get; set; }
        
        [DisplayName("id_item_nf")]
        public int IdItemNf { get; set; }
       
        [DisplayName("num_nf")]
        public int NumNf { get; set; }

        /// <summary>
        /// Kept as a string, so the key's digits, leading zeros included, are held exactly as
        /// given, with no numeric conversion.
        /// </summary>
        [DisplayName("chave_nfe")]
        public string ChaveNfe { get; set; }

        [DisplayName("valor_nfe")]
        public decimal ValorNfe { get; set; }

        [DisplayName("data_emissao")]
        public DateTime DataEmissao { get; set; }

        [DisplayName("data_entrada_saida")]
        public DateTime DataEntradaSaida { get; set; }

        [DisplayName("codigo_retorno")]
        public int CodigoRetorno { get; set; }

        [DisplayName("tipo_nf")]
        public int TipoNf { get; set; }

        [DisplayName("id_fornecedor")]
        public int IdFornecedor { get; set; }

        [DisplayName("nome_fornecedor")]
        public string NomeFornecedor { get; set; }

        [DisplayName("cnpj_fornecedor")]
        public string CnpjFornecedor { get; set; }

        [DisplayName("descricao")]
        public string Descricao { get; set; }

        [DisplayName("ean")]
        public string Ean { get; set; }

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("quantidade_comercial")]
        public int QuantidadeComercial { get; set; }

        [DisplayName("valor_unitario_comercial")]
        public decimal ValorUnitarioComercial { get; set; }

        /// <summary>
        /// Stored separately from ValorUnitarioComercial and QuantidadeComercial, so nothing here
        /// recomputes it or subtracts ValorDesconto from it.
        /// </summary>
        [DisplayName("valor_total_produto")]
        public decimal ValorTotalProduto { get; set; }

        [DisplayName("valor_desconto")]
        public decimal ValorDesconto { get; set; }

        [DisplayName("codigo_cfop")]
        public int CodigoCfop { get; set; }

        /// <summary>
        /// A string rather than a Boolean, so code reading it has to compare text.
        /// </summary>
        [DisplayName("is_st")]
        public string IsSt { get; set; }

        [DisplayName("descricao_destinatario")]
        public string DescricaoDestinatario { get; set; }
    }
}
