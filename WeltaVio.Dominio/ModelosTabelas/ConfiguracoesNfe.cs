/*
 * A serializable entity holding one TipoConfiguracao kind, its configuration as an XML string, and
 * a PathXmlWebApi value.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ConfiguracoesNfe))]
    [DataContract]
    public class ConfiguracoesNfe : Entidade
    {
        [DataMember]
        public TipoConfiguracaoEnum TipoConfiguracao { get; set; }

        [DataMember]
        public string StringXml { get; set; }

        [DataMember]
        public string PathXmlWebApi { get; set; }
        
    }
}
