/*
 * Holds an employee's personal, employment, login and discount-limit data as a data-contract
 * entity and validates it one property at a time for data binding. Data-bound views read the
 * string indexer, which forwards the column name to GetValidationError. That method picks a rule
 * by name, checks the current field values and passes the result through MensagemErroFormatada.
 * IsValidEntregador reuses the same method over a fixed subset of names, and PodeAcessarCadastro
 * reads the assigned PerfilFk to decide edit rights on a type. Several rules read more than one
 * field, so a property's result can change when a related field changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [ClasseTabelaAttribute("Funcionários")]
    [KnownType(typeof(Funcionario)), DataContract]
    public class Funcionario : EntidadeCamposComuns, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed label rather than any field value, so every instance shows the same text
        /// wherever it is converted to a string.
        /// </summary>
        public override string ToString()
        {
            return "Funcionário";
        }

        [DataGridHeader("Cód", 60)]
        [DataMember, Validavel, FiltroBuscaAttribute(3)]
        public int CodigoFuncionario { get; set; }

        [DataGridHeader("Nome", 150)]
        [DataMember, Validavel, FiltroBuscaAttribute(1)]
        public string Nome { get; set; }

        [DataMember, Validavel]
        public string Rg { get; set; }

        [DataMember, Validavel]
        public string EmissorRg { get; set; }

        [DataMember, Validavel]
        public UFEnum UfRg { get; set; }

        [DataGridHeader("CPF", 100)]
        [DataMember, Validavel, FiltroBusca(2, new[] { ".", "-" }, "cpf")]
        public string Cpf { get; set; }

        /// <summary>
        /// Birth date is non-nullable while admission and dismissal dates are nullable; all three
        /// display as day/month/four-digit year, also in edit mode.
        /// </summary>
        [DataMember, DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime DataNascimento { get; set; }

        [DataMember, DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime? DataAdmissao { get; set; }

        [DataMember, DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy}")]
        public DateTime? DataDemissao { get; set; }

        [DataMember, Validavel]
        public string Endereco { get; set; }

        [DataMember]
        public string Complemento { get; set; }

        [DataMember, Validavel]
        public string Cep { get; set; }

        [DataMember]
        public string Telefone { get; set; }

        [DataMember, Validavel]
        public string Celular { get; set; }

        [DataMember, Validavel]
        public string Email { get; set; }

        [DataMember]
        public string NomePai { get; set; }

        [DataMember]
        public string NomeMae { get; set; }

        [DataMember]
        public string NumeroCarteiraTrabalho { get; set; }

        [DataMember]
        public string SerieCarteiraTrabalho { get; set; }

        [DataMember]
        public string NumeroTituloEleitor { get; set; }

        [DataMember]
        public string ZonaTituloEleitor { get; set; }

        [DataMember, Validavel]
        public FuncaoEnum Funcao { get; set; }

        [DataMember, Validavel]
        public decimal Salario { get; set; }

        [DataMember, Validavel]
        public EstadoCivilEnum EstadoCivil { get; set; }

        [DataGridHeader("Usuário", 90)]
        [DataMember, Validavel]
        public string Usuario { get; set; }

        [DataMember]
        public string Senha { get; set; }

        [DataGridHeader("Perfil", 100, "NomePerfil")]
        [DataMember, Validavel]
        public Perfil PerfilFk { get; set; }

        /// <summary>
        /// Marked JsonIgnore, so Json.NET output leaves this reference out while data-contract
        /// serialization still includes it.
        /// </summary>
        [DataMember, Validavel, JsonIgnore]
        public Drogaria DrogariaFk { get; set; }

        /// <summary>
        /// Carries no DataMember, so data-contract serialization does not transfer this flag.
        /// </summary>
        public bool IsAdmin { get; set; }

        [DataMember, Validavel]
        public string SenhaUsuarioCadastro { get; set; }

        [DataMember, Validavel]
        public string ConfirmarSenhaUsuarioCadastro { get; set; }

        [DataMember]
        public bool Desativado { get; set; }

        [DataMember, Validavel]
        public int DiasLimiteDesconto { get; set; }

        [DataMember, Validavel]
        public bool IsLimiteDescontoMesInteiro { get; set; }

        [DataMember, Validavel]
        public decimal LimiteDesconto { get; set; }

        /// <summary>
        /// Starts as an empty BindingList so the collection is usable before anything is assigned.
        /// The setter replaces the whole list and raises a change notification for GruposComissao,
        /// not for changes to its items.
        /// </summary>
        private IList<FuncionarioGrupoComissao> _gruposComissao = new BindingList<FuncionarioGrupoComissao>();
        [DataMember]
        public virtual IList<FuncionarioGrupoComissao> GruposComissao { get { return _gruposComissao; } set { _gruposComissao = value; RaisePropertyChanged("GruposComissao"); } }

        /// <summary>
        /// Grants access when any table entry of the assigned profile allows changes (Alterar) and
        /// its lowercased name contains the type's lowercased name; for example, type Produto
        /// matches an entry named Produtos. Matching by substring lets a short type name match
        /// longer table names. PerfilFk must be set before calling because it is dereferenced
        /// without a check; a null table list yields false.
        /// </summary>
        public bool PodeAcessarCadastro(Type type)
        {
            var perfilTabelas = this.PerfilFk.PerfilTabelas;
            var retorno = false;
            if (perfilTabelas != null)
                retorno = perfilTabelas.Any(p => p.NomeTabela.ToLower().Contains(type.Name.ToLower()) && p.Alterar);
            return retorno;
        }

        /// <summary>
        /// Per-property error lookup used by IDataErrorInfo binding; the column name goes straight
        /// to GetValidationError.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// The object-level error is always null, so only per-property errors surface.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Checks only the names in ValidatedPropertiesEntregador. A property passes when its
        /// result is null or equals ImagesResource.AcceptSource, and the first other result makes
        /// the whole check false. GetValidationError runs a second time whenever the first call
        /// returns non-null.
        /// </summary>
        public virtual bool IsValidEntregador
        {
            get
            {
                foreach (var property in this.ValidatedPropertiesEntregador)
                    if (this.GetValidationError(property) != null && this.GetValidationError(property) != Util.Resources.ImagesResource.AcceptSource)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Builds a new list on each access, so a caller that modifies it does not affect later
        /// reads.
        /// </summary>
        public List<string> ValidatedPropertiesEntregador
        {
            get
            {
                return new List<string>
                {
                    "CodigoFuncionario",
                "Nome",
                "Cpf",
                "Endereco",
                "Celular",
                "Email",
                "Funcao",
                "SenhaUsuarioCadastro",
                "ConfirmarSenhaUsuarioCadastro",
                "PerfilFk",
                "DrogariaFk"};
            }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            // Names with no matching case fall to the default branch and produce no error.
            switch (propertyName)
            {
                case "CodigoFuncionario":
                    error = Validadores.ValorMaiorQueZeroValido(CodigoFuncionario);
                    break;
                case "Nome":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Nome);
                    break;
                case "Rg":
                    error = Validadores.Rg(Rg);
                    break;
                case "EmissorRg":
                    error = Validadores.ValidaCampoStringVazio(EmissorRg);
                    break;
                case "UfRg":
                    error = Validadores.Uf(UfRg.ToString());
                    break;
                case "Cpf":
                    error = Validadores.Cpf(Cpf);
                    break;
                // Both date names run the same comparison, so the pair is flagged together. The
                // lifted comparison on nullable dates is false when either date is null, so a
                // missing date never errors; admission 10/05 with dismissal 01/05 gives the
                // message.
                case "DataAdmissao":
                case "DataDemissao":
                    error = DataDemissao < DataAdmissao
                                ? "Data de admissão não pode ser maior que a data de demissão"
                                : null;
                    break;
                case "Endereco":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Endereco);
                    break;
                case "Complemento":
                    error = Validadores.ValidaCampoStringVazio(Complemento);
                    break;
                case "Cep":
                    error = Validadores.Cep(Cep);
                    break;
                case "Telefone":
                    error = Validadores.Telefone(Telefone);
                    break;
                case "Celular":
                    error = Validadores.Celular(Celular);
                    break;
                case "Email":
                    error = Validadores.Email(Email);
                    break;
                case "NomePai":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomePai);
                    break;
                case "NomeMae":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeMae);
                    break;
                case "NumeroCarteiraTrabalho":
                    error = Validadores.ValidaCampoStringVazio(NumeroCarteiraTrabalho);
                    break;
                case "SerieCarteiraTrabalho":
                    error = Validadores.ValidaCampoStringVazio(SerieCarteiraTrabalho);
                    break;
                case "NumeroTituloEleitor":
                    error = Validadores.ValidaCampoStringVazio(NumeroTituloEleitor);
                    break;
                case "ZonaTituloEleitor":
                    error = Validadores.ValidaCampoStringVazio(ZonaTituloEleitor);
                    break;
                case "Funcao":
                    error = Validadores.ValidaCampoStringVazio(Funcao.ToString());
                    break;
                case "Salario":
                    error = Validadores.ValorValido(Salario);
                    break;
                case "EstadoCivil":
                    error = Validadores.ValidaCampoStringVazio(EstadoCivil.ToString());
                    break;
                case "Usuario":
                    // Limits the user name to 20 characters.
                    error = Validadores.ValidaCampoStringTamanhoMaximo(Usuario, 20);
                    break;
                case "SenhaUsuarioCadastro":
                    error = Validadores.Senha(SenhaUsuarioCadastro);
                    break;
                case "ConfirmarSenhaUsuarioCadastro":
                    // Fails when the two entries differ or the password is null or empty; two null
                    // entries compare equal but still fail.
                    error = SenhaUsuarioCadastro == ConfirmarSenhaUsuarioCadastro &&
                            !string.IsNullOrEmpty(SenhaUsuarioCadastro)
                                ? null
                                : "A senha confirmada está incorreta.";
                    break;
                case "BairroFk":
                    error = Validadores.Objeto(BairroFk);
                    break;
                case "PerfilFk":
                    error = Validadores.Objeto(PerfilFk);
                    break;
                case "DrogariaFk":
                    error = Validadores.Objeto(DrogariaFk);
                    break;
                // A positive day count requires LimiteDesconto to pass the greater-than-zero
                // check, and the result is reported under this property.
                case "DiasLimiteDesconto":
                    if (DiasLimiteDesconto > 0)
                        error = Validadores.ValorMaiorQueZeroValidoSemLimite(LimiteDesconto);
                    break;
                // Checking the whole-month option likewise requires LimiteDesconto to pass the
                // same check.
                case "IsLimiteDescontoMesInteiro":
                    if (IsLimiteDescontoMesInteiro)
                        error = Validadores.ValorMaiorQueZeroValidoSemLimite(LimiteDesconto);
                    break;
                case "LimiteDesconto":
                    // A positive limit errors only when the validator rejects the amount and the
                    // whole-month option is off at the same time. A zero or negative limit skips
                    // this rule entirely.
                    if (LimiteDesconto > 0)
                    {
                        var resultadoLimite = Validadores.ValorMaiorQueZeroValidoSemLimite(LimiteDesconto);
                        var resultadoIsLimiteDescontoMesInteiro = IsLimiteDescontoMesInteiro ? null : "Limite mês inteiro não marcado";

                        if (resultadoLimite != null && resultadoIsLimiteDescontoMesInteiro != null)
                        {
                            error = "Limite de desconto precisa ser especificado ou mês inteiro precisa ser marcado";
                        }
                    }
                    break;
                default:
                    // Debug.Fail acts only in debug builds and only when the configuration value
                    // ShowDataError reads "true"; otherwise an unknown name is silently ignored.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Every result, including null, goes through MensagemErroFormatada before being
            // returned, so callers see its formatted form rather than the raw validator text.
            error = MensagemErroFormatada(error, propertyName);
            return error;
        }
    }
}
