/*
 * Data-contract entity that carries a single version text, Versao.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(AtualizacaoFp))]
    [DataContract]
    public class AtualizacaoFp : Entidade
    {
        [DataMember]
        public string Versao { get; set; }
    }
}
