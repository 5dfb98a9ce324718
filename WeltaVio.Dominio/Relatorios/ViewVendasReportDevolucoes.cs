/*
 * Extends the sales row with a DataLancamento date. The empty constructor adds nothing to base
 * construction.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.Relatorios
{
	public class ViewVendasReportDevolucoes : ViewVendasReport
	{
		#region Atributos

		[DataMember]
		[System.ComponentModel.DisplayName("data_lancamento")]
		public DateTime DataLancamento { get; set; }

		#endregion

		#region Construtores

		public ViewVendasReportDevolucoes()
		{

		}

		#endregion
	}
}
