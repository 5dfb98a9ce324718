/*
 * Phone kinds Comercial 0, Celular 1 and Residencial 2; Telefone validates Celular numbers
 * differently.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum TipoTelefoneEnum
    {
        Comercial,
        Celular,
        Residencial
    }
}
