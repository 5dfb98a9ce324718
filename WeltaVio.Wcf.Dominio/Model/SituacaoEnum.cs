/*
 * Status serialized by name through EnumMember; Aberto has value 0 and is the default.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [DataContract]
    public enum SituacaoEnum
    {
        [EnumMember]
        Aberto,
        [EnumMember]
        Pago,
    }
}
