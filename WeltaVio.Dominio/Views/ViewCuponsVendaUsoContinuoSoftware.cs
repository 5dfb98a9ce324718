/*
 * Row model for receipts of continuous-use sales. It carries the customer's identity and contact
 * data, the receipt totals and the number of continuous-use days, with hooks for details and
 * printing. It derives from EntidadeView and, unlike most sibling rows, has no ClasseTabela
 * attribute. ButtonVisibility is a string the screen stores and reads back; no logic here decides
 * its value.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using System.ComponentModel;

    [DisplayName]
    public class ViewCuponsVendaUsoContinuoSoftware : EntidadeView
    {
        /// <summary>
        /// Public delegate fields that a screen wires by assignment, so only the handler set last
        /// is called.
        /// </summary>
        public EventHandler HandlerDetalhesItem;
        public EventHandler HandlerImpressao;

        private string _buttonVisibility;

        [DisplayName("id_cupom")]
        public int IdCupom { get; set; }

        [DisplayName("numero_cupom")]
        public string NumeroCupom { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DisplayName("valor_total")]
        public decimal ValorTotal { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("acrescimo")]
        public decimal Acrescimo { get; set; }

        [DisplayName("nome")]
        public string Nome { get; set; }

        [DisplayName("cpf")]
        public string Cpf { get; set; }

        [DisplayName("rg")]
        public string Rg { get; set; }

        [DisplayName("endereco_cliente")]
        public string EnderecoCliente { get; set; }

        [DisplayName("telefone_cliente")]
        public string TelefoneCliente { get; set; }

        [DisplayName("usuario")]
        public string Usuario { get; set; }

        /// <summary>
        /// An int day count taken as supplied; nothing in this class checks or computes it.
        /// </summary>
        [DisplayName("dias_uso_continuo")]
        public int DiasUsoContinuo { get; set; }

        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        public void Impressao()
        {
            if (HandlerImpressao != null)
                HandlerImpressao(this, new EventArgs());
        }
        /// <summary>
        /// A plain get/set over _buttonVisibility with no validation, and the setter raises nothing
        /// when the value changes.
        /// </summary>
        public string ButtonVisibility
        {
            get
            {
                return this._buttonVisibility;
            }
            set
            {
                this._buttonVisibility = value;
            }
        }
    }
}
