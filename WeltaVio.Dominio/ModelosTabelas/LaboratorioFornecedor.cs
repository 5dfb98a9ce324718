/*
 * Links one supplier to one laboratory as its own serializable entity that holds both records as
 * references.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(LaboratorioFornecedor))]
    [DataContract()]
    public class LaboratorioFornecedor : Entidade
    {
        [DataMember]
        public Fornecedor FornecedorFk { get; set; }
        [DataMember]
        public Laboratorio LaboratorioFk { get; set; }

    }
}
