/*
 * Row for a client's cashback coupon item, linking it to the client and the fiscal receipt it came
 * from, with its value, remaining balance and expiry. It adds one computed amount and a detail
 * hook that a host fills in.
 */
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [ClasseTabela("Cupons de cashback ativos dos clientes")]
    [DisplayName]
    public class ViewItensCashbackSoftware
    {

        [DisplayName("id_itemcashback")]
        public Int32 IdItemCashback { get; set; }

        [DisplayName("id_cliente")]
        public Int32 IdCliente { get; set; }

        [DisplayName("id_cupomFiscal")]
        public Int32 IdCupomfiscal { get; set; }

        [DisplayName("nome")]
        public String Nome { get; set; }

        [DisplayName("cpf")]
        public String Cpf { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("data_validade")]
        public DateTime DataValidade { get; set; }

        [DisplayName("restante")]
        public Decimal Restante { get; set; }

        [DisplayName("descricao_itens")]
        public String DescricaoItens { get; set; }

        [DisplayName("data_hora_cupom")]
        public DateTime DataHoraCupom { get; set; }

        [DisplayName("numero_cupom")]
        public String NumeroCupom { get; set; }

        /// <summary>
        /// Amount already used, computed as Valor minus Restante: a 50.00 coupon with 20.00 left
        /// gives 30.00. It has no setter and is recomputed on every read.
        /// </summary>
        public Decimal Utilizado
        {
            get
            {
                return Valor - Restante;
            }
        }

        #region Events

        public EventHandler HandlerDetalhesItem;

        #endregion


        /// <summary>
        /// Raises HandlerDetalhesItem with this item as sender, or does nothing when the field is
        /// null.
        /// </summary>
        public void Detalhes()
        {
            if (HandlerDetalhesItem != null) HandlerDetalhesItem(this, new EventArgs());
        }
        
    }
}
