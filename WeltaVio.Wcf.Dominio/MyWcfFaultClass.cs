/*
 * MyWcfFaultClass is a serializable fault payload that carries a user-facing message plus error
 * message, stack trace, target and source strings.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio
{
    [DataContract]
    public class MyWcfFaultClass
    {
        [DataMember]
        public string UserMessage { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public string Target { get; set; }

        [DataMember]
        public string Source { get; set; }
    }
}
