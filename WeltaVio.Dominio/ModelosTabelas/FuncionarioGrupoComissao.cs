/*
 * Link entity pairing one Funcionario with one GrupoComissao, with both references serialized as
 * data members.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(FuncionarioGrupoComissao))]
    public class FuncionarioGrupoComissao : Entidade
    {

        [DataMember]
        public Funcionario FuncionarioFk { get; set; }
        [DataMember]
        public GrupoComissao GrupoComissaoFk { get; set; }

    }
}
