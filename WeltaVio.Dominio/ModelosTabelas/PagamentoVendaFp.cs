/*
 * Records a payment or a debt forgiveness on a sale, with its amount, discount, status, DrogariaId
 * and its list of OrigemLancamento entries. Detalhes raises HandlerDetalhesItem so that a caller
 * can show the details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(PagamentoVendaFp))]
    [DataContract]
    public class PagamentoVendaFp : Entidade
    {
        public EventHandler HandlerDetalhesItem;

        public PagamentoVendaFp()
        {
        }

        #region DataMembers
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

        /// <summary>
        /// Only PAGO reads as "Pagamento"; every other status shows "Dívida perdoada".
        /// </summary>
        public string StatusGrid { get { return (Status == StatusLancamentoEnum.PAGO) ? "Pagamento" : "Dívida perdoada"; } }

        [DataMember]
        public virtual IList<OrigemLancamento> OrigensLancamento { get { return _origensLancamento; } set { _origensLancamento = value; } }

        public void Detalhes()
        {
            if (HandlerDetalhesItem != null)
                HandlerDetalhesItem(this, new EventArgs());
        }
        #endregion
        /// <summary>
        /// Initialized at declaration, so OrigensLancamento returns a non-null BindingList until a
        /// caller assigns another value.
        /// </summary>
        IList<OrigemLancamento> _origensLancamento = new BindingList<OrigemLancamento>();
    }
}
