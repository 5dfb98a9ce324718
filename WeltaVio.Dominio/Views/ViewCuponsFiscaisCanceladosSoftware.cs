/*
 * Row model for the list of cancelled receipts. Each row carries one receipt's totals, customer,
 * cancelling employee and justification, plus a details hook the screen sets. It derives from
 * EntidadeView and has no derived values: it only stores what it is given and forwards Detalhes to
 * whatever handler is assigned.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Atributos;
    using System.ComponentModel;
    using WeltaVio.Dominio.Util.Attributes;

    [DisplayName]
    [ClasseTabela("Cancelamento de cupons")]
    public class ViewCuponsFiscaisCanceladosSoftware : EntidadeView
    {
        /// <summary>
        /// The screen showing the row assigns this; as a plain field, any assignment replaces the
        /// previous handler, and null makes Detalhes a no-op.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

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

        [DisplayName("valor_pago")]
        public decimal ValorPago { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("acrescimo")]
        public decimal Acrescimo { get; set; }

        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DisplayName("nome")]
        public string Nome { get; set; }

        [DisplayName("modelo_cupom")]
        public int ModeloCupom { get; set; }

        /// <summary>
        /// This is held as an int, while Cancelado below is a string, so the two are checked
        /// against different kinds of values.
        /// </summary>
        [DisplayName("cancelado_pelo_usuario_com_justificativa")]
        public int CanceladoPeloUsuarioComJustificativa { get; set; }

        [DisplayName("cancelado")]
        public string Cancelado { get; set; }

        [DisplayName("pre_venda")]
        public string PreVenda { get; set; }

        [DisplayName("usuario")]
        public string Usuario { get; set; }

        [DisplayName("justificativa_cancelamento")]
        public string JustificativaCancelamento { get; set; }

        [DisplayName("funcionario_cancelamento")]
        public string FuncionarioCancelamento { get; set; }

        /// <summary>
        /// Invokes HandlerDetalhesItem with this row as sender; nothing happens when no handler is
        /// set.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }
    }
}
