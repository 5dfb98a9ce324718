/*
 * Entity field rules: every public check returns null for a valid value, or a message prefixed by
 * the constructor's text for an invalid one. Checks chained with ?? stop at the first message, so
 * later steps such as Trim run only on values an earlier step accepted. Document and barcode
 * checks keep only the digits and recompute check digits with weighted sums.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace WeltaVio.Dominio.Util
{
    /// <summary>
    /// Regras de validação dos campos das entidades.
    /// Cada método devolve a mensagem de erro, ou null quando o valor é válido.
    /// </summary>
    public class Validadores
    {
        #region Constantes

        private const int TamanhoMinimoString = 3;
        private const int TamanhoMinimoSenha = 4;
        /// <summary>
        /// Limite rejects values equal to or above these, so exactly 100000 fails where 99999.99
        /// passes.
        /// </summary>
        private const decimal ValorLimite = 100000m;
        private const decimal ValorLimiteMaior = 1000000m;

        /// <summary>
        /// Uf compares after trimming and upper-casing, so ' sp ' passes; null is treated as empty
        /// and fails.
        /// </summary>
        private static readonly string[] Ufs =
        {
            "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA",
            "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO"
        };

        #endregion

        /// <summary>
        /// An empty or null prefix, which Entidade passes, leaves messages bare.
        /// </summary>
        private readonly string _prefixoMensagem;

        /// <param name="prefixoMensagem">Texto posto antes de cada mensagem de erro (ex.: "Erro!").</param>
        public Validadores(string prefixoMensagem)
        {
            _prefixoMensagem = prefixoMensagem;
        }

        #region Textos

        public string ValidaCampoStringVazio(string valor)
        {
            return string.IsNullOrWhiteSpace(valor) ? Mensagem("O campo não pode ficar vazio.") : null;
        }

        public string ValidaCampoStringTamanhoMinimo(string valor)
        {
            // The ?? reaches Trim only for non-blank values; length is counted after trimming, so
            // ' ab ' fails with 2 characters.
            return ValidaCampoStringVazio(valor) ??
                   (valor.Trim().Length < TamanhoMinimoString
                        ? Mensagem("O campo deve ter no mínimo " + TamanhoMinimoString + " caracteres.")
                        : null);
        }

        public string ValidaCampoStringTamanhoMaximo(string valor, int tamanhoMaximo)
        {
            // Untrimmed length is compared here, so surrounding spaces count toward tamanhoMaximo.
            return ValidaCampoStringVazio(valor) ??
                   (valor.Length > tamanhoMaximo
                        ? Mensagem("O campo deve ter no máximo " + tamanhoMaximo + " caracteres.")
                        : null);
        }

        public string ValidaCampoSenhaTamanhoMinimo(string senha)
        {
            // Null counts as length 0 and fails; spaces count as characters.
            return (senha ?? "").Length < TamanhoMinimoSenha
                       ? Mensagem("A senha deve ter no mínimo " + TamanhoMinimoSenha + " caracteres.")
                       : null;
        }

        public string Senha(string senha)
        {
            // Order: missing, any whitespace, then the 4-character minimum.
            if (string.IsNullOrEmpty(senha))
                return Mensagem("Informe a senha.");
            if (senha.Any(char.IsWhiteSpace))
                return Mensagem("A senha não pode ter espaços.");
            return ValidaCampoSenhaTamanhoMinimo(senha);
        }

        public string Email(string email)
        {
            return ValidaCampoStringVazio(email) ??
                   (Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$") ? null : Mensagem("E-mail inválido."));
        }

        public string Uf(string uf)
        {
            return Ufs.Contains((uf ?? "").Trim().ToUpperInvariant()) ? null : Mensagem("UF inválida.");
        }

        public string Rg(string rg)
        {
            // Separators are removed, then a leading valid UF is cut, so 'SP-12.345.678' becomes
            // '12345678'.
            var rgLimpo = Regex.Replace(rg ?? "", @"[.\-\s/]", "");
            if (rgLimpo.Length > 2 && Uf(rgLimpo.Substring(0, 2)) == null)
                rgLimpo = rgLimpo.Substring(2);
            // Accepts 4 to 13 digits, plus an optional final digit or X.
            return Regex.IsMatch(rgLimpo, @"^\d{4,13}[\dXx]?$") ? null : Mensagem("RG inválido.");
        }

        #endregion

        #region Documentos

        public string Cpf(string cpf)
        {
            var digitos = Digitos(cpf);
            // Only digits count, so punctuation is ignored; a single repeated digit such as
            // 111.111.111-11 is refused before the arithmetic.
            if (digitos.Length != 11 || digitos.Distinct().Count() == 1)
                return Mensagem("CPF inválido.");

            // The first check digit uses weights 10 down to 2, the second 11 down to 2 with the
            // first digit appended. For 123456789 the sums are 210 and 255, giving digits 0 and 9,
            // so 123.456.789-09 passes.
            var primeiro = DigitoModulo11(digitos.Substring(0, 9), 10);
            var segundo = DigitoModulo11(digitos.Substring(0, 9) + primeiro, 11);
            return digitos.EndsWith(primeiro.ToString() + segundo) ? null : Mensagem("CPF inválido.");
        }

        public string Cnpj(string cnpj)
        {
            var digitos = Digitos(cnpj);
            if (digitos.Length != 14 || digitos.Distinct().Count() == 1)
                return Mensagem("CNPJ inválido.");

            var primeiro = DigitoCnpj(digitos.Substring(0, 12));
            var segundo = DigitoCnpj(digitos.Substring(0, 12) + primeiro);
            return digitos.EndsWith(primeiro.ToString() + segundo) ? null : Mensagem("CNPJ inválido.");
        }

        public string ValidaCpfCnpj(string cpfCnpj)
        {
            // The branch is chosen by digit count alone; Cpf and Cnpj strip the raw text again,
            // and any other count, such as 12, gets the combined message.
            switch (Digitos(cpfCnpj).Length)
            {
                case 11:
                    return Cpf(cpfCnpj);
                case 14:
                    return Cnpj(cpfCnpj);
                default:
                    return Mensagem("CPF/CNPJ inválido.");
            }
        }

        public string Cep(string cep)
        {
            var digitos = Digitos(cep);
            // Null stops at the length test before Trim. The text may hold only digits, dots and
            // hyphens, so '01310-100' passes and '01310 100' fails.
            return digitos.Length == 8 && digitos != "00000000" && Regex.IsMatch(cep.Trim(), @"^[\d.\-]+$")
                       ? null
                       : Mensagem("CEP inválido.");
        }

        public string NumeroContaValido(string numeroConta)
        {
            return Regex.IsMatch((numeroConta ?? "").Trim(), @"^\d{1,12}(-[\dXx])?$")
                       ? null
                       : Mensagem("Número da conta inválido.");
        }

        public string IbgePais(string codigoPais)
        {
            return Regex.IsMatch((codigoPais ?? "").Trim(), @"^\d{4}$") ? null : Mensagem("Código do país inválido.");
        }

        #endregion

        #region Telefones

        /// <summary>
        /// Número de 8 ou 9 dígitos, com ou sem o DDD de 2 dígitos antes.
        /// </summary>
        public string Telefone(string telefone)
        {
            return NumeroTelefone(telefone) ? null : Mensagem("Telefone inválido.");
        }

        public string Celular(string celular)
        {
            return NumeroTelefone(celular) ? null : Mensagem("Celular inválido.");
        }

        /// <summary>
        /// SAC: 0800/0300 com 11 dígitos ou um telefone comum.
        /// </summary>
        public string Sac(string sac)
        {
            var digitos = Digitos(sac);
            // 0800 and 0300 numbers are accepted here because NumeroTelefone refuses a leading 0;
            // anything else must pass as an ordinary telephone.
            if (digitos.Length == 11 && (digitos.StartsWith("0800") || digitos.StartsWith("0300")) && SoTelefone(sac))
                return null;
            return Telefone(sac) == null ? null : Mensagem("SAC inválido.");
        }

        #endregion

        #region Codigo de barras

        /// <summary>
        /// EAN-8, UPC-A (12), EAN-13 ou DUN-14 com o dígito verificador correto.
        /// </summary>
        public string Ean(string ean)
        {
            var codigo = (ean ?? "").Trim();
            // Only 8 or 12 to 14 digits pass; null becomes empty and fails.
            if (!Regex.IsMatch(codigo, @"^(\d{8}|\d{12,14})$"))
                return Mensagem("Código de barras inválido.");

            var soma = 0;
            // Weights alternate 3, 1 leftward from the digit before the check digit, so one loop
            // fits every length. For 12345670 the sum is 60, and (10 - 0) % 10 gives 0.
            for (var i = 0; i < codigo.Length - 1; i++)
                soma += (codigo[codigo.Length - 2 - i] - '0') * (i % 2 == 0 ? 3 : 1);

            var digito = (10 - soma % 10) % 10;
            return codigo[codigo.Length - 1] - '0' == digito ? null : Mensagem("Dígito verificador do código de barras inválido.");
        }

        /// <summary>
        /// Na NFC-e o GTIN tem que ser válido e não pode ser de uso interno (prefixo 2).
        /// </summary>
        public string EanNfce(string ean)
        {
            // Ean runs first, so Trim sees only a valid, non-null code; only 13-digit codes
            // starting with 2 are refused.
            return Ean(ean) ??
                   (ean.Trim().Length == 13 && ean.Trim()[0] == '2'
                        ? Mensagem("Código de barras de uso interno não é aceito na NFC-e.")
                        : null);
        }

        #endregion

        #region Valores

        public string ValorValido(decimal valor)
        {
            return valor < 0 ? Mensagem("O valor não pode ser negativo.") : null;
        }

        public string ValorValidoComLimite(decimal valor)
        {
            // Zero passes; a negative gets the sign message before the limit is checked.
            return ValorValido(valor) ?? Limite(valor, ValorLimite);
        }

        public string ValorPositivoValido(decimal valor)
        {
            return valor <= 0 ? Mensagem("O valor deve ser maior que zero.") : null;
        }

        public string ValorPositivoValidoComLimiteMaior(decimal valor)
        {
            return ValorPositivoValido(valor) ?? Limite(valor, ValorLimiteMaior);
        }

        public string ValorMaiorQueZeroValido(decimal valor)
        {
            return ValorPositivoValido(valor) ?? Limite(valor, ValorLimite);
        }

        public string ValorMaiorQueZeroValidoSemLimite(decimal valor)
        {
            return ValorPositivoValido(valor);
        }

        public string BooleanValido(bool valor)
        {
            return null;
        }

        public string DiaValido(int dia)
        {
            return dia < 1 || dia > 31 ? Mensagem("Informe um dia entre 1 e 31.") : null;
        }

        public string ValidaCampoData(DateTime data)
        {
            return data.Year < 1900 || data.Year > 2099 ? Mensagem("Data inválida.") : null;
        }

        public string Objeto(object objeto)
        {
            return objeto == null ? Mensagem("Selecione um item.") : null;
        }

        #endregion

        #region Metodos Privados

        private string Mensagem(string texto)
        {
            // Prefix and text are joined by one space, e.g. 'Erro! UF inválida.'.
            return string.IsNullOrEmpty(_prefixoMensagem) ? texto : _prefixoMensagem + " " + texto;
        }

        private string Limite(decimal valor, decimal limite)
        {
            // N2 follows the current culture, so under pt-BR the limit prints as 100.000,00.
            return valor >= limite ? Mensagem("O valor deve ser menor que " + limite.ToString("N2") + ".") : null;
        }

        private static string Digitos(string texto)
        {
            // Null gives an empty string, which each caller's length test rejects.
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        private static bool SoTelefone(string texto)
        {
            // Reached only after a digit-count test has passed, so texto is not null here.
            return Regex.IsMatch(texto.Trim(), @"^[\d()\-\s+.]+$");
        }

        private static bool NumeroTelefone(string texto)
        {
            var digitos = Digitos(texto);
            // Needs 8 to 11 digits with the first not 0: '(11) 98765-4321' passes, while a +55
            // prefix makes 13 digits and fails.
            return digitos.Length >= 8 && digitos.Length <= 11 && digitos[0] != '0' && SoTelefone(texto);
        }

        private static int DigitoModulo11(string digitos, int pesoInicial)
        {
            var soma = digitos.Select((c, i) => (c - '0') * (pesoInicial - i)).Sum();
            var resto = soma % 11;
            // A remainder of 0 or 1 gives 0; any other remainder r gives 11 - r.
            return resto < 2 ? 0 : 11 - resto;
        }

        private static int DigitoCnpj(string digitos)
        {
            var soma = 0;
            var peso = 2;
            // Weights run 2 to 9 from the rightmost digit, restarting at 2. For 112223330001 the
            // sum is 102, giving digit 8; with the 8 appended the sum is 120, giving 1, so
            // 11222333000181 passes.
            for (var i = digitos.Length - 1; i >= 0; i--)
            {
                soma += (digitos[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        #endregion
    }
}
