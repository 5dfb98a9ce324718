/*
 * Holds one customer record as a data contract: personal and document data, credit terms, flags,
 * and links to a spouse Cliente, a company, dependents, conveniadas, addresses and phones.
 * Grid-only properties turn TipoCliente and Pendente into display text and are kept out of JSON.
 * Validation goes through IDataErrorInfo. The indexer hands each property name to
 * GetValidationError, which runs one Validadores check per name and passes the result, even null,
 * through the inherited MensagemErroFormatada. IsDependenteValid reuses that same path for a fixed
 * subset of four properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using Newtonsoft.Json;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Cliente))]
    [DataContract]
    [ClasseTabela("Clientes")]
    public class Cliente : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Returns the fixed label "Cliente" rather than any field of the record.
        /// </summary>
        public override string ToString()
        {
            return "Cliente";
        }

        /// <summary>
        /// FiltroBusca numbers in this class run 1 to 5 over Nome, CodigoCliente, Apelido, Cpf and
        /// Cnpj, in that order. This DisplayName is the only one on Cliente.
        /// </summary>
        [DataGridHeader("Cód. cliente", 70)]
        [DataMember]
        [FiltroBusca(2)]
        [CustomValidation]
        [DisplayName("codigo_cliente")]
        public string CodigoCliente { get; set; }

        [DataGridHeader("Nome", 300)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        [CustomValidation]
        public string Nome { get; set; }

        [DataMember]
        [FiltroBusca(3)]
        [CustomValidation]
        public string Apelido { get; set; }

        [DataMember]
        [Validavel]
        [CustomValidation]
        public SexoEnum Sexo { get; set; }

        [DataMember]
        [Validavel]
        public EstadoCivilEnum EstadoCivil { get; set; }

        [DataMember]
        [CustomValidation]
        public DateTime DataNascimento { get; set; }

        [DataGridHeader("CPF", 90)]
        [DataMember]
        [Validavel]
        [FiltroBusca(4)]
        public string Cpf { get; set; }

        [DataGridHeader("CNPJ", 100)]
        [DataMember]
        [Validavel]
        [FiltroBusca(5)]
        public string Cnpj { get; set; }

        [DataMember]
        [Validavel]
        public string Rg { get; set; }

        [DataMember]
        [Validavel]
        public string EmissorRg { get; set; }

        [DataMember]
        [Validavel]
        public UFEnum UfRg { get; set; }

        [DataMember]
        [Validavel]
        public SituacaoEnum Situacao { get; set; }

        [DataMember]
        [Validavel]
        [CustomValidation]
        public string Email { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public string Pai { get; set; }

        [DataMember]
        public string Mae { get; set; }

        [DataMember]
        public decimal Salario { get; set; }

        [DataMember]
        public decimal LimiteCredito { get; set; }

        [DataMember]
        public decimal LimiteCreditoConvenio { get; set; }

        [DataMember]
        public int LimiteDias { get; set; }

        [DataMember]
        public decimal DescontoVendas { get; set; }

        [DataMember]
        [Validavel]
        public string Funcao { get; set; }

        [DataMember]
        public bool Convenio { get; set; }

        [DataMember]
        [Validavel]
        public TipoClienteEnum TipoCliente { get; set; }

        [DataMember]
        public bool ClienteSemDependente { get; set; }

        #region Datagrids

        /// <summary>
        /// Derives the grid text from TipoCliente: AVISTA gives "À vista" and PRAZO gives "A
        /// prazo". Every other value, including one with no enum name, falls through to "Convênio".
        /// The empty setter makes assignments no-ops. With no DataMember and with JsonIgnore, the
        /// property is left out of both serializations.
        /// </summary>
        [DataGridHeader("Tipo", 80)]
        [JsonIgnore]
        public string TipoClienteGrid
        {
            get
            {
                switch (TipoCliente)
                {
                    case TipoClienteEnum.AVISTA:
                        return "À vista";
                    case TipoClienteEnum.PRAZO:
                        return "A prazo";
                }
                return "Convênio";
            }
            set { }
        }

        #endregion

        [DataMember]
        public TipoCadastroEnum TipoCadastro { get; set; }

        /// <summary>
        /// Points to another Cliente. JsonIgnore leaves it out of Newtonsoft JSON, while DataMember
        /// still includes it in the data contract; PromocaoClienteFk below works the same way.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public Cliente ConjugeFk { get; set; }

        [DataMember]
        [JsonIgnore]
        public PromocaoCliente PromocaoClienteFk { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [DataMember]
        public IList<ClienteDependente> Dependentes { get; set; }

        [DataMember]
        public IList<ClienteConveniada> Conveniadas { get; set; }

        [DataMember]
        public IList<Endereco> Enderecos { get; set; }

        [DataMember]
        public IList<Telefone> Telefones { get; set; }

        /// <summary>
        /// DiaFechamento and DiaRecebimento are checked with Validadores.DiaValido only when
        /// RecebimentoEmTrintaDias is false, so setting that flag clears both errors.
        /// </summary>
        [DataMember]
        [Validavel]
        public int DiaFechamento { get; set; }

        [DataMember]
        [Validavel]
        public int DiaRecebimento { get; set; }

        [DataMember]
        public bool RecebimentoEmTrintaDias { get; set; }
        [DataMember]
        public string PhotoSource { get; set; }
        [DataMember]
        public string AmazonPhotoName { get; set; }
        [DataMember]
        public  int DrogariaId { get; set; }

        [DataGridHeader("Loja", 100)]
        [DataMember]
        public string Loja { get; set; }

        [DataGridHeader("Cor", 30, true)]
        [DataMember]
        public string Cor { get; set; }

        [DataMember]
        public bool Pendente { get; set; }
        
        [DataMember]
        public bool IsDependente { get; set; }

        [DataMember]
        public bool SincronizadoFilial { get; set; }        

        #region Datagrids

        /// <summary>
        /// True maps to "Cadastro pendente" and false to "Cadastro Ok". It is getter only and not a
        /// DataMember.
        /// </summary>
        [JsonIgnore]
        [DataGridHeader("Situação", 120)]
        public string PendenteGrid
        {
            get { return Pendente ? "Cadastro pendente" : "Cadastro Ok"; }
        }

        #endregion

        /// <summary>
        /// Obrigatorio, IsPessoa, NomeAnterior and CpfAnterior carry no DataMember, so the data
        /// contract serializer does not send them.
        /// </summary>
        public bool Obrigatorio { get; set; }

        /// <summary>
        /// True whenever Validadores.Cnpj returns a non-null result for the current Cnpj value; it
        /// is recomputed on every read.
        /// </summary>
        public bool IsPessoa
        {
            get { return Validadores.Cnpj(Cnpj) != null; }
        }

        #region validacao
        public string NomeAnterior { get; set; }

        public string CpfAnterior { get; set; }

        /// <summary>
        /// IDataErrorInfo indexer. Each lookup reruns GetValidationError, so the message always
        /// reflects the current field values.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Always null, so no record-level error is ever reported and all messages are per
        /// property.
        /// </summary>
        public string Error { get { return null; } }

        /// <summary>
        /// Builds a new array on each access. Every name in it must have a case in
        /// GetValidationError, or the default branch is taken.
        /// </summary>
        private string[] ValidatedPropertiesDependente
        {
            get
            {
                return new[]
                           {
                               "Nome",
                               "DataNascimento",
                               "Sexo",
                               "Email"
                           };
            }
        }

        /// <summary>
        /// Returns false at the first listed property whose formatted error is non-null and differs
        /// from ImagesResource.AcceptSource, so a result equal to that resource counts as passing.
        /// GetValidationError can run twice for the same property.
        /// </summary>
        public virtual bool IsDependenteValid
        {
            get
            {
                foreach (string property in ValidatedPropertiesDependente)
                    if (GetValidationError(property) != null && GetValidationError(property) != Util.Resources.ImagesResource.AcceptSource)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Names with a bare break, such as Cpf, Rg or Email, leave error null, and unknown names
        /// reach the default branch. Whatever error holds at the end, null included, goes through
        /// MensagemErroFormatada.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {

                case "Nome":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Nome);
                    break;
                case "Sexo":
                    error = Validadores.ValidaCampoStringVazio(Sexo.ToString());
                    break;
                case "TipoDocumento":
                    break;
                case "EstadoCivil":
                    error = Validadores.ValidaCampoStringVazio(EstadoCivil.ToString());
                    break;
                case "Cpf":
                case "Cnpj":
                    break;
                case "Rg":
                    break;
                case "EmissorRg":
                    break;
                case "UfRg":
                    error = Validadores.Uf(UfRg.ToString());
                    break;
                case "Email":
                    break;
                case "Situacao":
                    break;
                case "Funcao":
                    // Funcao is optional: a null or empty value skips the 20-character maximum
                    // check, so only a filled-in value is checked.
                    if (!string.IsNullOrEmpty(Funcao))
                        error = Validadores.ValidaCampoStringTamanhoMaximo(Funcao, 20);
                    break;
                case "TipoCliente":
                    error = Validadores.ValidaCampoStringVazio(TipoCliente.ToString());
                    break;
                case "DataNascimento":
                    error = Validadores.ValidaCampoData(DataNascimento);
                    break;
                case "Salario":
                    error = Validadores.ValorPositivoValido(Salario);
                    break;
                case "DiaFechamento":
                    if (!RecebimentoEmTrintaDias)
                        error = Validadores.DiaValido(DiaFechamento);
                    break;
                case "DiaRecebimento":
                    if (!RecebimentoEmTrintaDias)
                        error = Validadores.DiaValido(DiaRecebimento);
                    break;
                // LimiteCredito, LimiteCreditoConvenio, LimiteDias and EmpresaFk are accepted
                // without any check, but they still avoid the default branch.
                case "LimiteCredito":
                    break;
                case "LimiteCreditoConvenio":
                case "LimiteDias":
                case "EmpresaFk":
                    break;
                default:
                    // Debug.Fail only acts in builds with DEBUG defined, and only when
                    // ShowDataError reads exactly "true", since the comparison is case-sensitive.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true") // Verifica flag no App.Config para realizar o Debug.Fail (Apenas no DEBUG solution - client)
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
