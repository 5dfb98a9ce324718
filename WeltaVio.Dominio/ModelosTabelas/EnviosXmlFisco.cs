/*
 * Stores one EnviosXmlFisco record: a TipoEnvioFiscoEnum kind, a pending flag, the sent file name
 * and the return file name, the send date and a ReducaoZId, all serialized as data members without
 * validation.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(EnviosXmlFisco))]
    [DataContract]
    public class EnviosXmlFisco : Entidade
    {
        [DataMember]
        public TipoEnvioFiscoEnum Tipo { get; set; }
        
        [DataMember]
        public bool Pendente { get; set; }
        
        [DataMember]
        public string NomeArquivo { get; set; }

        [DataMember]
        public string NomeArquivoRetornoFisco { get; set; }
        
        [DataMember]
        public DateTime DataEnvio { get; set; }

        [DataMember]
        public int ReducaoZId { get; set; }
    }
}
