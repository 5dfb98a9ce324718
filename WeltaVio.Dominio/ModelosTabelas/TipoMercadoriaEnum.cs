/*
 * Goods kind: Bem 0 or Componente 1.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoMercadoriaEnum
    {
        Bem,
        Componente
    }
}
