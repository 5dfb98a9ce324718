/*
 * Row model for sales whose fiscal receipt had a problem. It holds the receipt totals, the NFC-e
 * return code and message, and whether the problem was resolved. It has two hooks, one to open
 * details and one to print; each is a public delegate field the screen assigns, and Detalhes and
 * Impressao just forward to it with the row as sender.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Atributos;
    using System.ComponentModel;
    using WeltaVio.Dominio.Util.Attributes;

    [DisplayName]
    [ClasseTabela("Vendas que tiveram problema")]
    public class ViewCuponsFiscaisVendasComProblemaSoftware
    {
        /// <summary>
        /// Separate fields for details and printing let a screen wire one action without the other;
        /// a field left unset makes its method do nothing.
        /// </summary>
        public EventHandler HandlerDetalhesItem;
        public EventHandler HandlerImpressao;

        [DisplayName("id_cupom")]
        public int IdCupom { get; set; }

        [DisplayName("coo")]
        public int Coo { get; set; }

        [DisplayName("numero_cupom")]
        public string NumeroCupom { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DisplayName("descricao_tipo_venda")]
        public string DescricaoTipoVenda { get; set; }

        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DisplayName("valor_total")]
        public decimal ValorTotal { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("acrescimo")]
        public decimal Acrescimo { get; set; }

        [DisplayName("meio_pagamento")]
        public int MeioPagamento { get; set; }

        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DisplayName("nome")]
        public string Nome { get; set; }

        [DisplayName("modelo_cupom")]
        public int ModeloCupom { get; set; }

        [DisplayName("cancelado_pelo_usuario_com_justificativa")]
        public int CanceladoPeloUsuarioComJustificativa { get; set; }

        [DisplayName("cancelado")]
        public string Cancelado { get; set; }

        [DisplayName("pre_venda")]
        public string PreVenda { get; set; }

        [DisplayName("usuario")]
        public string Usuario { get; set; }

        [DisplayName("preco_com_desconto")]
        public decimal PrecoComDesconto { get; set; }

        /// <summary>
        /// Kept as the raw int return code, with the message stored separately; nothing in this
        /// class links the two.
        /// </summary>
        [DisplayName("codigo_retorno_nfce")]
        public int CodigoRetornoNfce { get; set; }

        [DisplayName("mensagem_retorno_nfce")]
        public string MensagemRetornoNfce { get; set; }

        /// <summary>
        /// Stored as an int flag rather than a bool, so any integer can arrive here, and this class
        /// puts no limit on it.
        /// </summary>
        [DisplayName("venda_com_problema_resolvida")]
        public int VendaComProblemaResolvida { get; set; }
        
        [DisplayName("justificativa_cancelamento")]
        public string JustificativaCancelamento { get; set; }

        /// <summary>
        /// Raises HandlerDetalhesItem with this row and an empty EventArgs, and skips the call when
        /// the field is null.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        /// <summary>
        /// Follows the same pattern for printing and calls HandlerImpressao only when one is
        /// attached.
        /// </summary>
        public void Impressao()
        {
            if (HandlerImpressao != null)
                HandlerImpressao(this, new EventArgs());
        }
    }
}
