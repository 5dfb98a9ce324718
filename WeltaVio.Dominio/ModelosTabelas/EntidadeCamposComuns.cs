using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
     /// <summary>
     /// Base for entities that link to a neighbourhood. Each subclass decides in its own
     /// GetValidationError whether BairroFk is required.
     /// </summary>
     [DataContract]
    public class EntidadeCamposComuns : Entidade
    {
        /// <summary>
        /// Ligacao com tabela de bairros, usado por diversas tabelas
        /// </summary>
        [DataMember]
        [Validavel]
        public Bairro BairroFk { get; set; }
    }
}
