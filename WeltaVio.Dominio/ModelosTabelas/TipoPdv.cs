/*
 * Point-of-sale kind: Caixa 0 or Terminal 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoPdv
    {
        Caixa,
        Terminal
    }
}
