/*
 * Event arguments that carry one Produto, fixed when the object is constructed.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;

public class EventArgsQuantidadeCaixa : EventArgs
{
    public Produto ProdutoFk { get; private set; }

    public EventArgsQuantidadeCaixa(Produto produto)
{
    ProdutoFk = produto;
}
}
