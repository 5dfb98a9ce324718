/*
 * Holds one row of an NF-e commission report: identifiers for the pharmacy, invoice, item,
 * category, product type, product and employee, plus amounts, dates and descriptive text. Every
 * stored property carries a DisplayName with a lower-case, underscore-separated name, while the
 * helper properties at the end carry none. MeiosPagamentoString and ComissaoString rebuild their
 * text on each read from MeiosPagamento and Comissao, so they always follow the latest values set.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    [ClasseTabela("Relatório de comissões de nfe")]
    public class ViewComissaoNfeReport
    {
        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DisplayName("id_nf")]
        public int IdNf { get; set; }
        
        [DisplayName("id_item_nf")]
        public int IdItemNf { get; set; }
        
        [DisplayName("data_emissao")]
        public DateTime DataEmissao { get; set; }

        [DisplayName("id_comissao")]
        public int IdComissao { get; set; }

        [DisplayName("id_categoria")]
        public int IdCategoria { get; set; }

        [DisplayName("id_categoria_comissao")]
        public int IdCategoriaComissao { get; set; }

        [DisplayName("id_tipo_produto")]
        public int IdTipoProduto { get; set; }

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("valor_nfe")]
        public decimal ValorNfe { get; set; }

        [DisplayName("preco_item")]
        public decimal PrecoItem { get; set; }

        /// <summary>
        /// ComissaoString prints this value as it is, followed by a percent sign, so 5 reads
        /// "5.00%" and 0.05 reads "0.05%".
        /// </summary>
        [DisplayName("comissao")]
        public decimal Comissao { get; set; }

        [DisplayName("nome_categoria")]
        public string NomeCategoria { get; set; }

        [DisplayName("valor_comissao_item")]
        public decimal ValorComissaoItem { get; set; }

        [DisplayName("descricao_completa")]
        public string DescricaoCompleta { get; set; }

        [DisplayName("quantidade_comercial")]
        public int QuantidadeComercial { get; set; }

        [DisplayName("id_funcionario")]
        public int IdFuncionario { get; set; }

        [DisplayName("descricao_funcionario")]
        public string DescricaoFuncionario { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("descricao_destinatario")]
        public string DescricaoDestinatario { get; set; }

        [DisplayName("nome_tipo")]
        public string NomeTipo { get; set; }

        [DisplayName("is_comissao_por_produto")]
        public int IsComissaoPorProduto { get; set; }

        [DisplayName("meios_pagamento")]
        public string MeiosPagamento { get; set; }

        /// <summary>
        /// Drops the last character of MeiosPagamento, so "A,B," becomes "A,B", and an empty string
        /// comes back unchanged. MeiosPagamento must not be null here, since its Length is read
        /// directly.
        /// </summary>
        public string MeiosPagamentoString
        {
            get
            {
                string retorno = MeiosPagamento;
                if(retorno.Length>0)
                    retorno = retorno.Substring(0, retorno.Length - 1);
                return retorno;
            }
        }

        public string ComissaoString
        {
            get
            {
                // The "0.00" format always shows two decimals, so 7.456 becomes "7.46%" and 12.5
                // becomes "12.50%".
                return Comissao.ToString("0.00") + "%";
            }
        }

        /// <summary>
        /// Unlike the two helpers above, these two are settable and hold no DisplayName, and
        /// nothing in this class fills them, so their text is whatever the caller assigns.
        /// </summary>
        public string ValorComissaoItemString { get; set; }
        public string ValorComissaoTotalString { get; set; }


    }
}
