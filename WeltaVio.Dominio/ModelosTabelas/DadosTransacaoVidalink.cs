/*
 * Data contract extending DadosTransacaoPbm with an authorization number kept as a string and a
 * reference to the linked AutorizadorPbm record.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(DadosTransacaoVidalink))]
    public class DadosTransacaoVidalink : DadosTransacaoPbm
    {
        [DataMember]
        public string NumeroAutorizacao { get; set; }
        [DataMember]
        public AutorizadorPbm AutorizadorPbmFk { get; set; }
    }
}
