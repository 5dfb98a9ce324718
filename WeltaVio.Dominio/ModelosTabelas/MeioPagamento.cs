namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// Meio de pagamento gravado nos lançamentos (coluna meio_pagamento).
    /// </summary>
    public enum MeioPagamento
    {
        /// <summary>
        /// Values are persisted in meio_pagamento, so existing numbers must never be renumbered.
        /// </summary>
        CartaoCredito = 1,
        CartaoDebito = 2,
        Cheque = 3,
        Dinheiro = 4,
        CartaoDebitoHelperPos = 5,
        CartaoCreditoHelperPos = 6,
        PixHelper = 7
    }
}
