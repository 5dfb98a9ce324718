/*
 * Read model for one client row in a consultation grid, carrying identity, documents, credit
 * limits, debt totals, loyalty data and flattened phone, address and dependent strings. Most
 * properties are DataMember, but Id, DataInclusao, Marcado, ContaVencidaString, TipoClienteGrid
 * and the handler fields are not, so DataContract serialization leaves them out. Several getters
 * build display text from stored fields on every read, and their setters ignore what they are
 * given. Five public EventHandler fields let a host attach actions, and the parameterless methods
 * of matching name raise them with this row as sender.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.Views
{
    [DataContract]
    [DisplayName("ViewClientesConsultaSoftware")]
    [ClasseTabela("View para consulta de clientes")]
    public class ViewClientesConsultaSoftware2 : EntidadeView
    {
        [DisplayName("Id")]
        public Int32 Id { get; set; }

        [DisplayName("DataInclusao")]
        public DateTime DataInclusao { get; set; }

        [DataMember]
        [DisplayName("id_cliente")]
        [DataGridHeader("Id", 50)]
        public Int32 IdCliente { get; set; }

        [DataMember]
        [DisplayName("codigo_cliente")]
        [DataGridHeader("Código", 50)]
        public String CodigoCliente { get; set; }

        [DataMember]
        [DisplayName("drogaria_id")]
        [DataGridHeader("Loja", 50)]
        public Int32 DrogariaId { get; set; }

        [DataMember]
        [DisplayName("nome")]
        [DataGridHeader("Nome", 420)]
        public String Nome { get; set; }

        [DataMember]
        [DisplayName("apelido")]
        public String Apelido { get; set; }

        [DataMember]
        [DisplayName("cpf")]
        [DataGridHeader("Cpf", -1)]
        public String Cpf { get; set; }

        [DataMember]
        [DisplayName("cnpj")]
        [DataGridHeader("Cnpj", -1)]
        public String Cnpj { get; set; }

        [DataMember]
        [DisplayName("rg")]
        public String Rg { get; set; }

        [DataMember]
        [DisplayName("tipo_cliente")]
        public Int32 TipoCliente { get; set; }

        [DataMember]
        [DisplayName("email")]
        public String Email { get; set; }

        [DataMember]
        [DisplayName("dia_fechamento")]
        public Int32 DiaFechamento { get; set; }

        [DataMember]
        [DisplayName("dia_recebimento")]
        public Int32 DiaRecebimento { get; set; }

        [DataMember]
        [DisplayName("dia_fechamento_convenio")]
        public Int32 DiaFechamentoConvenio { get; set; }

        [DataMember]
        [DisplayName("dia_recebimento_convenio")]
        public Int32 DiaRecebimentoConvenio { get; set; }

        [DataMember]
        [DisplayName("limite_dias")]
        public Int32 LimiteDias { get; set; }

        [DataMember]
        [DisplayName("limite_credito")]
        public Decimal LimiteCredito { get; set; }
        
        [DataMember]
        [DisplayName("limite_credito_convenio")]
        public Decimal LimiteCreditoConvenio { get; set; }

        [DataMember]
        [DisplayName("situacao")]
        public Int32 Situacao { get; set; }

        [DataMember]
        [DisplayName("total_divida")]
        public Decimal TotalDivida { get; set; }
        [DataMember]
        [DisplayName("total_divida_convenio")]
        public Decimal TotalDividaConvenio { get; set; }

        [DataMember]
        [DisplayName("conta_vencida")]
        public Int32 ContaVencida { get; set; }

        [DataMember]
        [DisplayName("data_conta_vencida")]
        public DateTime DataContaVencida { get; set; }

        /// <summary>
        /// Derived from ContaVencida on each read: 0 gives "Não", and any other value, negative
        /// included, gives "Dramerel". The setter ignores its input, and the property is not
        /// serialized.
        /// </summary>
        public String ContaVencidaString
        {
            get
            {
                return ContaVencida == 0 ? "Não" : "Dramerel";
            }
            set
            {
            }
        }
        
        [DataMember]
        [DisplayName("telefones")]
        [DataGridHeader("Telefones", 150)]
        public String Telefones { get; set; }

        [DataMember]
        [DisplayName("enderecos")]
        public String Enderecos { get; set; }
        
        [DataMember]
        [DisplayName("id_conveniada")]
        public Int32 IdConveniada { get; set; }

        [DataMember]
        [DisplayName("nome_conveniada")]
        public String NomeConveniada { get; set; }

        [DataMember]
        [DisplayName("observacao")]
        public String Observacoes { get; set; }

        [DataMember]
        [DisplayName("is_dependente")]
        public Int32 IsDependente { get; set; }

        [DataMember]
        [DisplayName("dependentes")]
        public String Dependentes { get; set; }

        [DataMember]
        [DisplayName("descricao_fidelidade")]
        public String DescricaoFidelidade { get; set; }

        [DataMember]
        [DisplayName("tipo_promocao")]
        public String TipoPromocao { get; set; }

        [DataMember]
        [DisplayName("dias_desconto_progressivo")]
        public Int32 DiasDescontoProgressivo { get; set; }

        [DataMember]
        [DisplayName("forma_desconto")]
        public String FormaDesconto { get; set; }

        [DataMember]
        [DisplayName("nome_promocao_cliente")]
        public String NomePromocaoCliente { get; set; }

        [DataMember]
        [DisplayName("id_promocao_cliente")]
        public Int32 IdPromocaoCliente { get; set; }
        

        /// <summary>
        /// Plain flag with no DataMember, so it is lost when the row is serialized and rebuilt.
        /// </summary>
        public Boolean Marcado { get; set; }


        /// <summary>
        /// Public delegate fields rather than events, so any code holding the row can replace or
        /// clear a handler, not only add one. Each is raised by the method of the matching name
        /// below.
        /// </summary>
        public EventHandler HandlerEndereco;

        public EventHandler HandlerRemoveEndereco;

        public EventHandler HandlerTelefone;

        public EventHandler HandlerRemoveTelefone;

        public EventHandler HandlerCadastro;


        private String _tipoClienteGrid;
        /// <summary>
        /// Label built from TipoCliente cast to TipoClienteEnum together with NomeConveniada. A
        /// CONVENIADO client with a null or empty NomeConveniada shows "à vista", a PRAZO client
        /// that has one shows "convênio", and an integer matching none of the three cases gives an
        /// empty string.
        /// </summary>
        public String TipoClienteGrid
        {
            get
            {
                switch ((TipoClienteEnum)TipoCliente)
                {
                    case TipoClienteEnum.AVISTA:
                        return "à vista";
                    case TipoClienteEnum.CONVENIADO:
                        if (String.IsNullOrEmpty(NomeConveniada))
                            return "à vista";
                        return "convênio";
                    case TipoClienteEnum.PRAZO:
                        if (String.IsNullOrEmpty(NomeConveniada))
                            return "prazo";
                        return "convênio";
                    default:
                        return "";
                }
            }
            set
            {
                _tipoClienteGrid = value;
            }
        }

        [DataGridHeader("", true)]
        [DataMember]
        public String CnpjResource
        {
            get
            {
                // A new Validadores is built on every read and its Cnpj check runs on the current
                // Cnpj. A non-null result selects the nada.png pack URI and a null result the
                // empresa-over.png one, so the value always follows Cnpj and the private setter
                // drops anything assigned during deserialization.
                if (new Validadores("erro").Cnpj(Cnpj) != null)
                {
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
                else
                {
                    return "pack://application:,,,/WeltaVio.Sistema;component/Images/empresa-over.png";
                }
            }
            private set { }
        }

        /// <summary>
        /// Raises HandlerEndereco with this row as sender and a new EventArgs, and does nothing
        /// when no handler is attached. RemoveEndereco, Telefone, RemoveTelefone and Cadastro
        /// follow the same pattern for their own fields.
        /// </summary>
        public void Endereco()
        {
            if (HandlerEndereco != null) HandlerEndereco(this, new EventArgs());
        }

        public void RemoveEndereco()
        {
            if (HandlerRemoveEndereco != null) HandlerRemoveEndereco(this, new EventArgs());
        }

        public void Telefone()
        {
            if (HandlerTelefone != null) HandlerTelefone(this, new EventArgs());
        }

        public void RemoveTelefone()
        {
            if (HandlerRemoveTelefone != null) HandlerRemoveTelefone(this, new EventArgs());
        }

        public void Cadastro()
        {
            if (HandlerCadastro != null) HandlerCadastro(this, new EventArgs());
        }
    }
}
