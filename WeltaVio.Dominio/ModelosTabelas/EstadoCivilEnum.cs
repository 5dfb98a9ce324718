/*
 * Four marital states; SOLTEIRO is 0, which is the default value.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum EstadoCivilEnum
    {
        SOLTEIRO,
        CASADO,
        VIÚVO,
        DIVORCIADO
    }
}
