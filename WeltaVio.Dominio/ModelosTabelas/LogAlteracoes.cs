/*
 * Logs one change: a description, its log type, the values before and after as text, and the
 * employee id and user name behind it.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(LogAlteracoes))]
    [DataContract]
    public class LogAlteracoes : Entidade
    {
        [DataMember]
        public string Descricao { get; set; } 

        [DataMember]
        public TipoLogEnum TipoLog { get; set; }

        [DataMember]
        public string ValorInicial { get; set; }

        [DataMember]
        public string ValorFinal { get; set; }

        [DataMember]
        public int FuncionarioId { get; set; }

        [DataMember]
        public string Usuario { get; set; }
    }
}
