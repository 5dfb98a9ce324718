/*
 * BulaWeb is a data contract that pairs an Ean string with text content and two tag lists, each
 * held as one Csv string.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [KnownType(typeof(BulaWeb))]
    [DataContract]
    public class BulaWeb : Entidade
    {
        [DataMember]
        public string Ean { get; set; }
        [DataMember]
        public string Conteudo { get; set; }
        [DataMember]
        public string TagsPatologiaCsv { get; set; }
        [DataMember]
        public string TagsPaCsv { get; set; }

    }
}
