/*
 * Plain property bag on the empty EntidadeView base holding an entry identifier, an origin
 * identifier, a value, an integer status and due and entry dates; it has no logic of its own.
 */
using System;
using System.ComponentModel;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    public class ViewLancamentosAbertosSoftware : EntidadeView
    {

        [DisplayName("id_lancamento")]
        public Int32 IdLancamento { get; set; }

        [DisplayName("id_origem")]
        public Int32 IdOrigem { get; set; }

        [DisplayName("valor")]
        public Decimal Valor { get; set; }

        [DisplayName("status_lancamento")]
        public Int32 StatusLancamento { get; set; }

        [DisplayName("data_vencimento")]
        public DateTime DataVencimento { get; set; }

        [DisplayName("data_lancamento")]
        public DateTime DataLancamento { get; set; }
    }
}
