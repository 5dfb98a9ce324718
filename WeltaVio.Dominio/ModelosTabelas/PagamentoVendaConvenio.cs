/*
 * Carries a payment record as a WCF data contract: amount, discount, status, related company and
 * invoice, and the payable/receivable origins attached to it. Screens assign delegates to the
 * public Handler fields. Detalhes, Nfe, ImprimirNfe and Desfazer each invoke their delegate with
 * this instance as sender and new EventArgs, and do nothing when none is assigned. The three
 * Is...Enabled flags are serialized, while the handlers are not.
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
    [KnownType(typeof (PagamentoVendaConvenio))]
    [DataContract]
    public class PagamentoVendaConvenio : Entidade
    {
        #region - Construtor

        public PagamentoVendaConvenio()
        {
        }

        #endregion - Construtor

        #region - Pendente

        /// <summary>
        /// Starts as a BindingList so bound grids see list changes. DataContractSerializer skips
        /// field initializers, so a deserialized instance holds only the list that came in the
        /// message.
        /// </summary>
        private IList<OrigemLancamento> _origensLancamento = new BindingList<OrigemLancamento>();

        #endregion - Pendente

        #region - Eventos

        /// <summary>
        /// Plain public delegate fields rather than events, so any code holding the object can
        /// replace or clear them. They carry no DataMember and are not serialized.
        /// </summary>
        public EventHandler HandlerDetalhesItem;

        public EventHandler HandlerNfe;

        public EventHandler HandlerImprimirNfe;

        public EventHandler HandlerDesfazer;

        #endregion - Eventos

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public decimal Valor { get; set; }

        [DataMember]
        public decimal Desconto { get; set; }

        [DataMember]
        public StatusLancamentoEnum Status { get; set; }

        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public NotaFiscal NotaFiscalFk { get; set; }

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

        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }

        public void Nfe()
        {
            if (HandlerNfe != null)
                HandlerNfe(this, new EventArgs());
        }

        public void ImprimirNfe()
        {
            if (HandlerImprimirNfe != null)
                HandlerImprimirNfe(this, new EventArgs());
        }

        [DataMember]
        public Boolean IsNfeEnabled { get; set; }

        [DataMember]
        public Boolean IsImprimirNfeEnabled { get; set; }

        [DataMember]
        public Boolean IsDesfazerEnabled { get; set; }

        public void Desfazer()
        {
            if (HandlerDesfazer != null)
                HandlerDesfazer(this, new EventArgs());
        }


        #endregion - Propriedades auxiliares
    }
}
