/*
 * Event payload carrying two strings, DescontoCliente and TotalComDescontoCliente, that are set
 * once in the constructor and cannot be changed by handlers.
 */
using System;

namespace WeltaVio.WebApi.AcessoDados.SharedUtil.CustomEventArgs
{
	public class EventArgsDescricaoPromoCliente : EventArgs
	{
		public string DescontoCliente { get; private set; }

		public string TotalComDescontoCliente { get; private set; }

		public EventArgsDescricaoPromoCliente(string descontoCliente, string totalComDescontoCliente)
		{
			DescontoCliente = descontoCliente;
			TotalComDescontoCliente = totalComDescontoCliente;
		}
	}
}
