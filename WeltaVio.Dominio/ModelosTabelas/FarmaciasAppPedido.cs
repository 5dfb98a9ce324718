/*
 * Represents an order from the pharmacy app with its items, status, linked receipt, client and
 * payment details. Display text and the sale total are computed from ItensPedido and CupomFiscalFk
 * at each read; their private setters are empty, so values arriving through deserialization are
 * discarded and the getters recompute. StatusPedidoGrid turns the status into a WPF pack URI for a
 * grid icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(FarmaciasAppPedido))]
    [DataContract]
    [ClasseTabela("FarmaciasAppPedido")]
    public class FarmaciasAppPedido : Entidade
    {

     
        public override string ToString()
        {
            return "Pedido Farmacias app";
        }

        [DataMember]
        public CupomFiscal CupomFiscalFk { get; set; }

        [DataMember]
        public StatusPedidoEnum StatusPedido { get; set; }

        [DataMember]
        public DateTime DataPedido { get; set; }

        private string _descricaoCupom;
        [DataMember]
        public string DescricaoCupom
        {
            get
            {
                if (CupomFiscalFk != null)
                {
                    // Example: receipt number 123 gives "123 - " followed by DataHoraCupom in the
                    // DateTime's default string form for the current culture.
                    _descricaoCupom = CupomFiscalFk.NumeroCupom + " - " + CupomFiscalFk.DataHoraCupom;
                }

                else
                {
                    // Without a linked receipt the order is reported as not yet invoiced.
                    _descricaoCupom = "Pedido ainda não foi faturado";
                }
                return _descricaoCupom;
            }
            set
            {
                _descricaoCupom = value;
            }
        }

        [DataMember]
        public string DescricaoItens
        {
            get
            {
                var descricao = "";
                // Builds one line per item as quantity, a dash, then description, each ending in a
                // newline including the last; an empty list gives an empty string. ItensPedido
                // must not be null.
                foreach (FarmaciasAppItemPedido item in ItensPedido)
                {
                    descricao = descricao + item.Quantidade + " - " + item.Descricao + Environment.NewLine;
                }
                return descricao;
            }
            // The empty setter lets the serializer assign the member without changing the computed
            // text.
            private set { }
        }

        [DataMember]
        public string NumeroRecibo { get; set; }

        [DataMember]
        public int PedidoId { get; set; }

        [DataMember]
        public string RefId { get; set; }

        /// <summary>
        /// Starts as an empty BindingList so DescricaoItens and ValorVenda work before any list is
        /// assigned.
        /// </summary>
        private IList<FarmaciasAppItemPedido> _itensPedido = new BindingList<FarmaciasAppItemPedido>();

        [DataMember]
        public virtual IList<FarmaciasAppItemPedido> ItensPedido
        {
            get { return _itensPedido; }
            set
            {
                _itensPedido = value;
                // Only replacing the whole list raises this notification; adding items to the
                // current list does not pass through this setter.
                RaisePropertyChanged("ItensPedido");
            }
        }


        [DataMember]
        public Cliente ClienteFk { get; set; }

        public string StatusPedidoGrid
        {
            get
            {
                // Any status value without its own case gets the blank image.
                switch (StatusPedido)
                {
                    case StatusPedidoEnum.AguardandoConfirmacao:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/vencido-over.png";
                    case StatusPedidoEnum.Confirmado:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/checked-green.png";
                    case StatusPedidoEnum.Faturado:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/dinheiro-over.png";
                    case StatusPedidoEnum.Enviado:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/saiu-pra-entrega8.png";
                    default:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
            }
        }

        [DataMember]
        public decimal Troco { get; set; }
        [DataMember]
        public decimal TaxaEntrega { get; set; }
        [DataMember]
        public bool IsDinheiro { get; set; }
        [DataMember]
        public bool IsDebito { get; set; }

        [DataMember]
        public decimal ValorVenda { get { return ItensPedido.Sum(i => i.PrecoTotal); } private set { } }
    }
}
