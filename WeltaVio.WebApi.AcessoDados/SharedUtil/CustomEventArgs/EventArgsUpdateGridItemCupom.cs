/*
 * Event payload that gives handlers a list of ItemCupomFiscal; the reference is stored as passed,
 * so later changes to that list show through.
 */
using System;
using System.Collections.Generic;
using WeltaVio.Dominio.ModelosTabelas;

namespace WeltaVio.WebApi.AcessoDados.SharedUtil.CustomEventArgs
{
    public class EventArgsUpdateGridItemCupom : EventArgs
    {
        public List<ItemCupomFiscal> Itens { get; private set; }

        public EventArgsUpdateGridItemCupom(List<ItemCupomFiscal> itens)
        {
            Itens = itens;
        }
    }
}
