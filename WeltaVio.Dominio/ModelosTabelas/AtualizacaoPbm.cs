/*
 * Entity with one serializable string, Versao, kept as text, so no version format is checked.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(AtualizacaoPbm))]
    [DataContract]
    public class AtualizacaoPbm : Entidade
    {
        [DataMember]
        public string Versao { get; set; }
    }
}
