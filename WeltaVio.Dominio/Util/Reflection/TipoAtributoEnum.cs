/*
 * Selects which attribute filter GetDataMemberAttributes applies to properties.
 */
namespace WeltaVio.Dominio.Util.Reflection
{
    public enum TipoAtributoEnum
    {
        Validavel,
        ValidavelAttribute,
        CampoValidavel,
        DataMemberEValidavel,
        MemberName
    }
}
