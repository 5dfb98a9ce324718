/*
 * A reduced customer shape holding code, name, CPF, type, email and a conveniada id. Each property
 * is tagged with a lower-case DisplayName, and the class has no validation.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ClienteConsulta))]
    [DisplayName("cliente")]
    [DataContract]
    public class ClienteConsulta : Entidade
    {
        [DataGridHeader("Cód. cliente", 100)]
        [DataMember]
        [DisplayName("codigo_cliente")]
        public string CodigoCliente { get; set; }

        [DataGridHeader("Nome cliente", 200)]
        [DataMember]
        [DisplayName("nome")]
        public string Nome { get; set; }

        [DataGridHeader("CPF", 100)]
        [DataMember]
        [DisplayName("cpf")]
        public string Cpf { get; set; }

        [DataMember]
        [DisplayName("tipo_cliente")]
        public TipoClienteEnum TipoCliente { get; set; }

        [DataMember]
        [DisplayName("email")]
        public string Email { get; set; }

        /// <summary>
        /// An int, so an unset conveniada reads as 0 rather than null.
        /// </summary>
        [DataMember]
        [DisplayName("conveniada_id_fk")]
        public int ConveniadaId { get; set; }
    }
}
