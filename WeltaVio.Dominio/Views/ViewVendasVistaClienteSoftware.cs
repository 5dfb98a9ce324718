/*
 * Client sale row that extends ViewContasClienteSoftware with the receipt number, the user and an
 * integer payment form, plus a text label derived from that form.
 */
using WeltaVio.Dominio.Util.Attributes;
using System;
using System.ComponentModel;
using WeltaVio.Dominio.ModelosTabelas;

namespace WeltaVio.Dominio.Views
{
    [ClasseTabela("Detalhamento das vendas à vista do cliente")]
    [DisplayName]
    public class ViewVendasVistaClienteSoftware : ViewContasClienteSoftware
    {
        [DisplayName("numero_cupom")]
        public String NumeroCupom { get; set; }

        [DisplayName("usuario")]
        public String Usuario { get; set; }

        [DisplayName("meio_pagamento")]
        public Int32 MeioPagamento { get; set; }

        public String MeioPagamentoGrid
        {
            get
            {
                // Compares MeioPagamento with the integer values of five FormaPagamentoEnum
                // members. Any value that matches none of them gives an empty string, and the
                // property has no setter.
                switch (MeioPagamento)
                {
                    case (Int32)FormaPagamentoEnum.DINHEIRO:
                        return "Dinheiro";
                    case (Int32)FormaPagamentoEnum.CARTAO_CREDITO:
                        return "Tef crédito";
                    case (Int32)FormaPagamentoEnum.CARTAO_DEBITO:
                        return "Tef débito";
                    case (Int32)FormaPagamentoEnum.POS_DEBITO:
                        return "Pos débito";
                    case (Int32)FormaPagamentoEnum.POS_CREDITO:
                        return "Pos crédito";
                    default :
                        return "";
                }
            }
        }
    }
}
