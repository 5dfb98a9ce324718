/*
 * Checks each rule of Validadores directly: null means valid, and any other result is the message
 * to show. Messages are built from the prefix given to the constructor, so 'Erro!' and a space
 * start every expected text here except in the last assertion, which uses a second instance.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util;
using Xunit;

namespace WeltaVio.Tests
{
    // D2: regras de Util.Validadores (null = válido).
    public class ValidadoresTests
    {
        /// <summary>
        /// One instance serves every test; the assertions only read from it.
        /// </summary>
        private readonly Validadores _validadores = new Validadores("Erro!");

        [Fact]
        public void CpfECnpj_ConferemDigitosVerificadores()
        {
            // Modulo 11 on 529.982.247: weights 10 down to 2 sum to 295, 295 mod 11 = 9, digit 11
            // − 9 = 2; adding the 2, weights 11 down to 2 sum to 347, remainder 6, digit 5. Masked
            // and bare forms both pass.
            Assert.Null(_validadores.Cpf("529.982.247-25"));
            Assert.Null(_validadores.Cpf("52998224725"));
            Assert.Equal("Erro! CPF inválido.", _validadores.Cpf("529.982.247-24"));
            // All-equal digits are rejected even though they satisfy the digit arithmetic; ten
            // digits are too few.
            Assert.NotNull(_validadores.Cpf("111.111.111-11"));
            Assert.NotNull(_validadores.Cpf("5299822472"));

            // For 11.222.333/0001, weights 5,4,3,2,9,8,7,6,5,4,3,2 sum to 102, remainder 3, digit
            // 8; the second pass, with weight 6 in front, sums to 120, remainder 10, digit 1.
            Assert.Null(_validadores.Cnpj("11.222.333/0001-81"));
            Assert.Equal("Erro! CNPJ inválido.", _validadores.Cnpj("11.222.333/0001-80"));
            // All zeros are rejected although the arithmetic gives 0 and 0.
            Assert.NotNull(_validadores.Cnpj("00000000000000"));

            Assert.Null(_validadores.ValidaCpfCnpj("11222333000181"));
            Assert.NotNull(_validadores.ValidaCpfCnpj("52998224724"));
            // Fourteen digits pass as the valid CNPJ above, eleven digits with a wrong last digit
            // fail, and a four-digit input gets the combined message.
            Assert.Equal("Erro! CPF/CNPJ inválido.", _validadores.ValidaCpfCnpj("1234"));
        }

        [Fact]
        public void Ean_ConfereODigitoEOUsoInternoNaNfce()
        {
            // EAN-13 with weights 1 and 3 from the left: 789100031550 sums to 73, so the check
            // digit is 80 − 73 = 7; 8 fails, and so does a letter.
            Assert.Null(_validadores.Ean("7891000315507"));
            // EAN-8 with weights 3 and 1: 9638507 sums to 86, check digit 90 − 86 = 4.
            Assert.Null(_validadores.Ean("96385074"));
            Assert.NotNull(_validadores.Ean("7891000315508"));
            Assert.NotNull(_validadores.Ean("789100031550A"));

            // A code starting with 2 is for internal use: Ean accepts it, EanNfce refuses it.
            Assert.Null(_validadores.Ean("2000000000015"));
            Assert.NotNull(_validadores.EanNfce("2000000000015"));
            Assert.Null(_validadores.EanNfce("7894900011517"));
        }

        [Fact]
        public void CepTelefonesEmailEUf()
        {
            Assert.Null(_validadores.Cep("01310-100"));
            // Groups must be five and three digits; an all-zero CEP is refused.
            Assert.NotNull(_validadores.Cep("0131-010"));
            Assert.NotNull(_validadores.Cep("00000-000"));

            Assert.Null(_validadores.Telefone("(11) 3456-7890"));
            Assert.Null(_validadores.Telefone("3456-7890"));
            Assert.Equal("Erro! Telefone inválido.", _validadores.Telefone("123"));
            Assert.NotNull(_validadores.Telefone("(11) 3456-789O"));
            Assert.Null(_validadores.Celular("(11) 98765-4321"));
            Assert.Null(_validadores.Celular("99876-5432"));
            // Celular also accepts an eight-digit number in landline form.
            Assert.Null(_validadores.Celular("(21) 2233-4455"));
            Assert.NotNull(_validadores.Celular("123"));
            Assert.Null(_validadores.Sac("0800 123 4567"));
            Assert.Null(_validadores.Sac("(11) 3456-7890"));
            // Sac takes 0800 numbers as well as ordinary phone numbers, but not a cut-short 0800
            // one.
            Assert.NotNull(_validadores.Sac("0800 123"));

            Assert.Null(_validadores.Email("ana.souza@farmacia.com.br"));
            // An address whose domain has no dot is refused, and so is a blank string.
            Assert.NotNull(_validadores.Email("ana.souza@farmacia"));
            Assert.NotNull(_validadores.Email(" "));

            Assert.Null(_validadores.Uf(UFEnum.SP.ToString()));
            // Uf accepts the names of UFEnum members; an unknown code gets the UF message.
            Assert.Equal("Erro! UF inválida.", _validadores.Uf("XX"));
        }

        [Fact]
        public void TextosESenha()
        {
            // Whitespace alone counts as empty.
            Assert.Equal("Erro! O campo não pode ficar vazio.", _validadores.ValidaCampoStringVazio("  "));
            Assert.Null(_validadores.ValidaCampoStringVazio("x"));
            Assert.Equal("Erro! O campo deve ter no mínimo 3 caracteres.", _validadores.ValidaCampoStringTamanhoMinimo("Jo"));
            // Null fails the minimum length instead of throwing; three characters is the shortest
            // text accepted.
            Assert.NotNull(_validadores.ValidaCampoStringTamanhoMinimo(null));
            Assert.Null(_validadores.ValidaCampoStringTamanhoMinimo("Ana"));
            Assert.Equal("Erro! O campo deve ter no máximo 5 caracteres.", _validadores.ValidaCampoStringTamanhoMaximo("abcdef", 5));
            Assert.Null(_validadores.ValidaCampoStringTamanhoMaximo("abcde", 5));

            Assert.Equal("Erro! Informe a senha.", _validadores.Senha(""));
            // A password with a space inside and a three-letter one are refused, 'abc1' passes,
            // and the password minimum-length check refuses null.
            Assert.NotNull(_validadores.Senha("ab c1"));
            Assert.NotNull(_validadores.Senha("abc"));
            Assert.Null(_validadores.Senha("abc1"));
            Assert.NotNull(_validadores.ValidaCampoSenhaTamanhoMinimo(null));

            Assert.Null(_validadores.Rg("12.345.678-X"));
            Assert.Null(_validadores.Rg("MG-12.345.678"));
            // RG accepts a check letter and a state prefix; '12A' is refused.
            Assert.NotNull(_validadores.Rg("12A"));
            Assert.Null(_validadores.NumeroContaValido("12345-6"));
            Assert.NotNull(_validadores.NumeroContaValido("12.345"));
            Assert.Null(_validadores.IbgePais("1058"));
            Assert.NotNull(_validadores.IbgePais("105"));
        }

        [Fact]
        public void ValoresDatasEObjetos()
        {
            Assert.Null(_validadores.ValorValido(0));
            Assert.Equal("Erro! O valor não pode ser negativo.", _validadores.ValorValido(-1));
            // 99999.99 passes the limited check and 100000 is refused.
            Assert.NotNull(_validadores.ValorValidoComLimite(100000));
            Assert.Null(_validadores.ValorValidoComLimite(99999.99m));

            Assert.Equal("Erro! O valor deve ser maior que zero.", _validadores.ValorPositivoValido(0));
            Assert.Null(_validadores.ValorPositivoValido(250000));
            Assert.NotNull(_validadores.ValorPositivoValidoComLimiteMaior(1000000));
            Assert.Null(_validadores.ValorPositivoValidoComLimiteMaior(250000));
            // ValorMaiorQueZeroValido has a lower limit than ValorPositivoValido: 250000 fails
            // there but passes the variant without a limit.
            Assert.NotNull(_validadores.ValorMaiorQueZeroValido(250000));
            Assert.NotNull(_validadores.ValorMaiorQueZeroValido(-3));
            Assert.Null(_validadores.ValorMaiorQueZeroValidoSemLimite(250000));

            Assert.Null(_validadores.DiaValido(31));
            Assert.NotNull(_validadores.DiaValido(0));
            Assert.Null(_validadores.BooleanValido(false));

            Assert.Null(_validadores.ValidaCampoData(new DateTime(2026, 12, 10)));
            // default(DateTime) counts as an unset date.
            Assert.Equal("Erro! Data inválida.", _validadores.ValidaCampoData(default(DateTime)));

            Assert.Equal("Erro! Selecione um item.", _validadores.Objeto(null));
            Assert.Null(_validadores.Objeto(new Banco()));

            // A second instance shows the message without the 'Erro!' prefix.
            Assert.Equal("Data inválida.", new Validadores("").ValidaCampoData(DateTime.MinValue));
        }
    }
}
