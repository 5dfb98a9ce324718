/*
 * Four classes; each is an EnumMember, so DataContract serialization writes it by name.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    public enum ClasseEnum
    {
        [EnumMember]
        Indefinido,
        [EnumMember]
        Generico,
        [EnumMember]
        Referencia,
        [EnumMember]
        Similar
    }
}
