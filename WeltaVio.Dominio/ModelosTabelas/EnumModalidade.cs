/*
 * Two modalities; Paciente is 0 and therefore the default value.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum EnumModalidade
    {
        Paciente,
        Convenio
    }
}
