/*
 * Carries a payment record as a WCF data contract: client, employee, amounts, a combined
 * interest-and-fine value, status, card and Pix flags, and the origins attached to it. Detalhes
 * and Imprimir invoke the matching public Handler delegate with this instance as sender, only when
 * one is assigned. StatusGrid and FormaPagamentoGrid turn Status and the payment flags into
 * display text.
 */
#region - using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;

#endregion - using

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(PagamentoVendaPrazo))]
    [DataContract]
    public class PagamentoVendaPrazo : Entidade
    {
        #region - Construtor

        public PagamentoVendaPrazo()
        {
        }

        #endregion - Construtor

        #region - Pendente

        /// <summary>
        /// Starts as a BindingList for bound grids. Deserialization skips this initializer and
        /// keeps only the list from the message.
        /// </summary>
        private IList<OrigemLancamento> _origensLancamento = new BindingList<OrigemLancamento>();

        #endregion - Pendente

        #region - Eventos

        /// <summary>
        /// Public delegate fields, not events, with no DataMember, so they are never serialized and
        /// any holder can overwrite them.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

        public EventHandler HandlerImprimir;

        #endregion - Eventos
        [DataMember]
        public Cliente ClienteFk { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public decimal Valor { get; set; }

        [DataMember]
        public decimal Desconto { get; set; }

        /// <summary>
        /// A single combined amount, unlike OrigemLancamento, which keeps Juros and Multa apart.
        /// </summary>
        [DataMember]
        public decimal JurosMulta { get; set; }

        [DataMember]
        public StatusLancamentoEnum Status { get; set; }

        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public Funcionario FuncionarioFk { get; set; }

        [DataMember]
        public Boolean PagamentoCartao { get; set; }
        
        [DataMember]
        public Boolean PagamentoPix { get; set; }

        [DataMember]
        public String NumeroIdentificacaoPos { get; set; }



        [DataMember]
        public virtual IList<OrigemLancamento> OrigensLancamento
        {
            get { return _origensLancamento; }
            set { _origensLancamento = value; }
        }
        
        #region - Propriedades auxiliares

        public string StatusGrid
        {
            // Only PAGO reads as "Pagamento"; every other status, including PAGO_1, shows as
            // "Dívida perdoada".
            get { return Status == StatusLancamentoEnum.PAGO ? "Pagamento" : "Dívida perdoada"; }
        }

        public String FormaPagamentoGrid
        {
            // Card wins over Pix: when both flags are true the column reads "Cartão", and with
            // neither set it reads "Dinheiro".
            get { return PagamentoCartao == true ? "Cartão" : PagamentoPix == true ? "Pix" : "Dinheiro" ; }
        }

        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        public void Imprimir()
        {
            if (HandlerImprimir != null)
                HandlerImprimir(this, new EventArgs());
        }

        #endregion - Propriedades auxiliares
    }
}
