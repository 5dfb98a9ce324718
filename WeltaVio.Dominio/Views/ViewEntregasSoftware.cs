/*
 * Row model for the delivery list. Besides the stored delivery, receipt and payment fields, it
 * derives display values for a grid: title-cased address and contact, a status label, a sort key,
 * and two image paths chosen from sale type, cancellation and NFC-e return code. The derived
 * getters read only the stored properties and cache nothing, so they reflect whatever was last
 * assigned. Four delegate fields let the screen attach print, redo-sale, undo-delivery and details
 * actions. The two Pode* flags are plain booleans the caller sets; nothing here checks them before
 * raising a handler.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Util.Attributes;
    using System.ComponentModel;
    using WeltaVio.Dominio.Util;
    using WeltaVio.Dominio.ModelosTabelas;

    [DisplayName]
    [ClasseTabela("Relação de entregas dos clientes")]
    public class ViewEntregasSoftware
    {
        private string _enderecoEntregaGrid;
        private string _contatoGrid;
        private string _statusEntregaDisplay;

        /// <summary>
        /// Each action is a public delegate field that the screen wires by plain assignment; a
        /// field left null turns its method into a no-op.
        /// </summary>
        public EventHandler HandlerImprimeItem;
        public EventHandler HandlerRefazVenda;
        public EventHandler HandlerDesfazerEntrega;
        public EventHandler HandlerDetalhesItem;

        [DisplayName("id_entrega")]
        public int IdEntrega { get; set; }

        [DisplayName("data_saida")]
        public DateTime DataSaida { get; set; }

        [DisplayName("data_entrega")]
        public DateTime DataEntrega { get; set; }

        [DisplayName("valor_troco")]
        public decimal ValorTroco { get; set; }

        [DisplayName("taxa_entrega")]
        public decimal TaxaEntrega { get; set; }

        [DisplayName("endereco_entrega")]
        public string EnderecoEntrega { get; set; }
     
        [DisplayName("telefone")]
        public string Telefone { get; set; }
     
        [DisplayName("contato")]
        public string Contato { get; set; }
        
        [DisplayName("observacao")]
        public string Observacao { get; set; }
      
        /// <summary>
        /// Stored as an int and cast to StatusEntregaEnum by StatusEntregaDisplay and
        /// OrdenacaoStatus, so the numbers stored here must match that enum's values.
        /// </summary>
        [DisplayName("status_entrega")]
        public int StatusEntrega { get; set; }
      
        [DisplayName("ativa")]
        public int Ativa { get; set; }

        [DisplayName("id_cupom_fiscal")]
        public int IdCupomFiscal { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("valor_pago")]
        public decimal ValorPago { get; set; }

        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DisplayName("cancelado")]
        public string Cancelado { get; set; }

        [DisplayName("codigo_retorno_nfce")]
        public int CodigoRetornoNfce { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("descricao_qtde_itens")]
        public string DescricaoQtdeItens { get; set; }

        [DisplayName("nome_funcionario")]
        public string NomeFuncionario { get; set; }

        [DisplayName("usuario")]
        public string Usuario { get; set; }

        [DisplayName("ids_lancamentos")]
        public string IdsLancamentos { get; set; }

        [DisplayName("meios_pagamento")]
        public string MeiosPagamento { get; set; }

        /// <summary>
        /// A plain settable path with no logic, unlike TipoVendaSource and SituacaoVendaDisplay,
        /// which are computed.
        /// </summary>
        public string StatusImgSource { get; set; }

        /// <summary>
        /// The value read always comes from EnderecoEntrega passed through
        /// ConversoresTipo.ToTitleCase, whatever was assigned through this setter.
        /// </summary>
        public string EnderecoEntregaGrid
        {
            get
            {
                return ConversoresTipo.ToTitleCase(EnderecoEntrega);
            }
            set
            {
                this._enderecoEntregaGrid = value;
            }
        }

        /// <summary>
        /// Works like EnderecoEntregaGrid but over Contato: reading always returns Contato
        /// title-cased.
        /// </summary>
        public string ContatoGrid
        {
            get
            {
                return ConversoresTipo.ToTitleCase(Contato);
            }
            set
            {
                this._contatoGrid = value;
            }
        }

        /// <summary>
        /// Maps the int status through StatusEntregaEnum to a Portuguese label. A number with no
        /// matching case falls to default and gives an empty string. As with the grid texts, the
        /// getter never returns what was assigned through the setter.
        /// </summary>
        public string StatusEntregaDisplay
        {
            get
            {
                switch ((StatusEntregaEnum)StatusEntrega)
                {
                    case StatusEntregaEnum.AEntregar:
                        return "À entregar";
                    case StatusEntregaEnum.Atrasado:
                        return "Atrasado";
                    case StatusEntregaEnum.Cancelado:
                        return "Cancelado";
                    case StatusEntregaEnum.Entregue:
                        return "Entregue";
                    case StatusEntregaEnum.SaiuParaEntrega:
                        return "Saiu para entrega";
                    default:
                        return "";
                }
            }
            set
            {
                this._statusEntregaDisplay = value;
            }
        }

        /// <summary>
        /// Chooses the sale-type image: a TipoVenda of 3 or higher gives the dot image, and
        /// anything up to 2, including 0 and negative values, gives the other image.
        /// </summary>
        public string TipoVendaSource
        {
            get
            {
                if (this.TipoVenda > 2)
                {
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/dot.png";
                }

                return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
            }
        }

        /// <summary>
        /// Picks the status image from cancellation and NFC-e code. With TipoVenda 3, Cancelado "S"
        /// and code 135, the first branch gives the done image. The same row with code -20 skips
        /// that branch, and the switch returns the waiting image. TipoVenda 1 with code 100 also
        /// gives done, and any other code gives an empty string. The Cancelado test is an exact
        /// match on "S", so "s" does not count.
        /// </summary>
        public string SituacaoVendaDisplay
        {
            get
            {
                if (this.TipoVenda > 2 && this.Cancelado == "S" && this.CodigoRetornoNfce != -20) // vendas canceladas NFCe
                {
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/done.png";
                }
                else
                {
                    switch (this.CodigoRetornoNfce)
                    {
                        case -20:
                            return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/waiting.png";
                        case 100:
                            return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/done.png";
                        default:
                            return "";
                    }
                }
            }
        }

        /// <summary>
        /// Calls HandlerImprimeItem with this row as sender when a handler is attached.
        /// </summary>
        public void ImprimeItem()
        {
            if (HandlerImprimeItem != null)
                HandlerImprimeItem(this, new EventArgs());
        }

        /// <summary>
        /// A plain flag the caller sets; RefazVenda below does not consult it.
        /// </summary>
        public bool PodeRefazerVenda { get; set; }
        public void RefazVenda()
        {
            if (HandlerRefazVenda != null)
                HandlerRefazVenda(this, new EventArgs());
        }

        /// <summary>
        /// Works the same way for undo: DesfazerEntrega raises its handler regardless of this flag.
        /// </summary>
        public bool PodeDesfazerEntrega { get; set; }
        public void DesfazerEntrega()
        {
            if (HandlerDesfazerEntrega != null)
                HandlerDesfazerEntrega(this, new EventArgs());
        }

        /// <summary>
        /// Returns a sort key by status. Ascending order puts Cancelado ("A") first and Atrasado
        /// ("E") last, so a descending sort lists late deliveries first, then out for delivery, to
        /// deliver, delivered and cancelled. Unknown codes give an empty key, which sorts ahead of
        /// every letter.
        /// </summary>
        public string OrdenacaoStatus
        {
            get
            {
                switch ((StatusEntregaEnum)StatusEntrega)
                {
                    case StatusEntregaEnum.Atrasado:
                        return "E";
                    case StatusEntregaEnum.SaiuParaEntrega:
                        return "D";
                    case StatusEntregaEnum.AEntregar:
                        return "C";
                    case StatusEntregaEnum.Entregue:
                        return "B";
                    case StatusEntregaEnum.Cancelado:
                        return "A";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Raises HandlerDetalhesItem with this row as sender when a handler is attached.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }
    }
}
