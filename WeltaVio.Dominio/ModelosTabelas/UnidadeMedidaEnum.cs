/*
 * Twelve units of measure. Each is an EnumMember, so DataContract serialization writes the member
 * name. A value added without EnumMember would fail to serialize.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    public enum UnidadeMedidaEnum
    {

        [EnumMember]
        comprimido,

        [EnumMember]
        ml,

        [EnumMember]
        ampola,

        [EnumMember]
        frasco,

        [EnumMember]
        refil,

        [EnumMember]
        cartela,

        [EnumMember]
        dose,

        [EnumMember]
        capsula,

        [EnumMember]
        tubo,

        [EnumMember]
        envelope,

        [EnumMember]
        unidade,

        [EnumMember]
        tira,

    }
}
