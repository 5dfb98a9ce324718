/*
 * Holds one row for summing payable and receivable launches, with type, status, dates, value,
 * origin, account and plan fields, each tagged with a lowercase underscore DisplayName string.
 * Unlike the other report rows here, it has no ClasseTabela attribute. Like the stock row, it has
 * no computed members.
 */
using System;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
    [DisplayName]
    public class ViewSomaLancamentosPagarReceberReport
    {
        [DisplayName("tipo_origem_lancamento")]
        public Int32 TipoOrigemLancamento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }

        [DisplayName("status_lancamento")]
        public Int32 StatusLancamento { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("id_lancamento")]
        public Int32 IdLancamento { get; set; }

        [DisplayName("id_origem")]
        public Int32 IdOrigem { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset due date reads as DateTime.MinValue.
        /// </summary>
        [DisplayName("data_vencimento")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("id_conta")]
        public Int32 IdConta { get; set; }

        [DisplayName("nome_conta")]
        public String NomeConta { get; set; }

        [DisplayName("id_plano")]
        public Int32 IdPlano { get; set; }
    }
}
