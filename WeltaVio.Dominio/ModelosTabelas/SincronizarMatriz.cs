/*
 * A synchronization record holding the EnumTipoOperacao operation, a FilialId, the affected object
 * as JSON text and a SimulaErro flag, all serialized as data members.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [ClasseTabela("Sincronização Matriz")]
    [DataContract]
    [KnownType(typeof(SincronizarMatriz))]
    public class SincronizarMatriz : Entidade
    {

        [DataMember]
        public EnumTipoOperacao Operacao { get; set; }
        [DataMember]
        public int FilialId { get; set; }
        [DataMember]
        public string ObjectJson { get; set; }
        [DataMember]
        public bool SimulaErro { get; set; }


    }
}
