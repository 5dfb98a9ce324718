/*
 * Row type for system log entries, each property tied to a column name by DisplayName. It holds
 * inclusion and change dates, a description and a numeric log type. It also holds the before and
 * after values as strings, and the employee id and user name.
 */
using System;
using System.ComponentModel;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Logs do sistema")]
    public class ViewLogsSoftware : EntidadeView
    {
        /// <summary>
        /// The DisplayName binds this property to id_log, so IdCliente here carries that column's
        /// value.
        /// </summary>
        [DisplayName("id_log")]
        public int IdCliente { get; set; }

        [DisplayName("data_inclusao")]
        public DateTime DataInclusao { get; set; }

        [DisplayName("data_alteracao")]
        public DateTime DataAlteracao { get; set; }

        [DisplayName("descricao")]
        public string Descricao { get; set; }

        [DisplayName("tipo_log")]
        public int TipoLog { get; set; }

        [DisplayName("valor_inicial")]
        public string ValorInicial { get; set; }

        [DisplayName("valor_final")]
        public string ValorFinal { get; set; }

        [DisplayName("id_funcionario")]
        public int IdFuncionario { get; set; }

        [DisplayName("usuario")]
        public string Usuario { get; set; }
    }
}
