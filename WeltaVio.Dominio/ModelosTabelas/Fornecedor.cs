using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;
using System.ComponentModel;


namespace WeltaVio.Dominio.ModelosTabelas
{
     /// <summary>
     /// Supplier record. Validation during binding goes through IDataErrorInfo: the indexer passes
     /// each property name to GetValidationError, and Error always returns null, so there is never
     /// an object-level message.
     /// </summary>
     [KnownType(typeof(Fornecedor))]
     [DataContract]
     [ClasseTabela("Fornecedores")]
    public class Fornecedor : EntidadeCamposComuns, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed label rather than data from the record, so every supplier shows the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return "Fornecedor";
        }

        /// <summary>
        /// A razão social do Fornecedor.
        /// </summary>
        [DataGridHeader("Razão social", 180)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string RazaoSocial { get; set; }

        /// <summary>
        /// O nome fantasia do Fornecedor.
        /// </summary>
        [DataGridHeader("Nome fantasia", 180)]
        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string NomeFantasia { get; set; }

        /// <summary>
        /// Cnpj do Fornecedor.
        /// </summary>
        [DataGridHeader("CNPJ", 120)]
        [DataMember]
        [Validavel]
        [FiltroBusca(3)]
        public string Cnpj { get; set; }

        /// <summary>
        /// Inscricao Estadual do Fornecedor.
        /// </summary>
        [DataMember]
        public string Iestadual { get; set; }


        /// <summary>
        /// Endereco do Fornecedor.
        /// </summary>
        [DataMember]
        public string Endereco { get; set; }

        /// <summary>
        /// Complemento do endereco.
        /// Ex: Casa, Sobrado, Apartamento, etc.
        /// </summary>
        [DataMember]
        public string ComplementoEndereco { get; set; }

        /// <summary>
        /// Numero do endereco.
        /// </summary>
        [DataMember]
        public string NumeroEndereco { get; set; }

        /// <summary>
        /// CEP do endereco.
        /// </summary>
        [DataMember]
        public string Cep { get; set; }

        /// <summary>
        /// Telefone para contato com o Fornecedor.
        /// </summary>
        [DataMember]
        public string Telefone { get; set; }

        /// <summary>
        /// Fax do Fornecedor.
        /// </summary>
        [DataMember]
        public string Fax { get; set; }

        /// <summary>
        /// Email para contato com o Fornecedor.
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Sac do Fornecedor.
        /// </summary>
        [DataMember]
        public string Sac { get; set; }

        /// <summary>
        /// Site do Fornecedor.
        /// </summary>
        [DataMember]
        public string Site { get; set; }

        /// <summary>
        /// Codigo de compra do fornecedor
        /// </summary>
        [DataMember]
        public string CodigoCompra { get; set; }

        /// <summary>
        /// Senha para compras no fornecedor
        /// </summary>
        [DataMember]
        public string SenhaCompra { get; set; }

        /// <summary>
        /// Nome do Representante da Indústria.        
        /// </summary>
        [DataMember]
        public string Representante { get; set; }

        /// <summary>
        /// Contato do Representante da Indústria.        
        /// </summary>
        [DataMember]
        public string ContatoRepresentante { get; set; }

        /// <summary>
        /// Prazo de pagamentos em dias.
        /// </summary>
        [DataMember]
        public int PrazoDias { get; set; }

        /// <summary>
        /// Valor minimo da compra.        
        /// </summary>
        [DataMember]
        public decimal FaturaMinima { get; set; }

        /// <summary>
        /// The *Anterior properties have no DataMember, so DataContract serialization drops them
        /// and their values exist only on this instance.
        /// </summary>
        public string RazaoAnterior { get; set; }

        public string CnpjAnterior { get;  set; }

        public string EnderecoAnterior { get; set; }

        public string ComplementoAnterior { get; set; }

        public string NumeroAnterior { get; set; }

        public string CodigoCidadeAnterior { get; set; }

        public string BairroAnterior { get; set; }


        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="columnName"> Nome da propriedade que queremos checar a validação </param> 
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Funcionalidade de IDataErrorInfo não utilizada
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="propertyName"> Nome da propriedade que queremos checar a validação </param> 
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            // Property names are matched as exact, case-sensitive strings. A name with no case
            // here, such as ComplementoEndereco, Site or PrazoDias, goes to default and gets no
            // check, so add a case when a property needs one.
            switch (propertyName)
            {
                case "RazaoSocial":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(RazaoSocial);
                    break;

                case "NomeFantasia":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeFantasia);
                    break;

                case "Cnpj":
                    error = Validadores.Cnpj(Cnpj);
                    break;

                case "Iestadual":
                    // Inscrição estadual and the address number only need to be non-empty, while
                    // the text fields above use the minimum-length check.
                    error = Validadores.ValidaCampoStringVazio(Iestadual);
                    break;

                case "Endereco":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Endereco);
                    break;

                case "NumeroEndereco":
                    error = Validadores.ValidaCampoStringVazio(NumeroEndereco);
                    break;

                case "Cep":
                    error = Validadores.Cep(Cep);
                    break;

                case "Telefone":
                    error = Validadores.Telefone(Telefone);
                    break;

                case "Fax":
                    // Fax is checked with the same rule as Telefone.
                    error = Validadores.Telefone(Fax);
                    break;

                case "Sac":
                    error = Validadores.Sac(Sac);
                    break;

                case "Email":
                    error = Validadores.Email(Email);
                    break;
                case "Representante":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Representante);
                    break;

                // BairroFk is not declared in this class, so it comes from the base class. The
                // case label must still match the bound property name exactly.
                case "BairroFk":
                    error = Validadores.Objeto(BairroFk);
                    break;

                default:
                    // The assertion runs only when the ShowDataError setting is exactly the string
                    // "true". Debug.Fail also does nothing in release builds.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Every path, valid or not, ends in the base formatter with the property name, and
            // error stays null when nothing failed.
            return base.MensagemErroFormatada(error, propertyName);
        }
    }
}
