/*
 * Checks the cell converters shared by two spreadsheet item types, reading a six-column DataTable
 * built in memory. Each converter takes the table, a row index and a column index; the test
 * expects numbers to come back as 0 and booleans as false when the cell holds text or DBNull,
 * rather than throwing.
 */
using System;
using System.Data;
using WeltaVio.Dominio.ModelosTabelas;
using Xunit;

namespace WeltaVio.Tests
{
    // D11: conversores das planilhas importadas (Unitex e Anvisa).
    public class ImportacaoTests
    {
        private static DataTable Planilha()
        {
            // Every column is typed object, so each cell keeps its own runtime type: a decimal, an
            // int, text and DBNull sit side by side in one row.
            var tabela = new DataTable();
            for (var i = 0; i < 6; i++)
                tabela.Columns.Add("c" + i, typeof(object));
            tabela.Rows.Add("DIPIRONA 500MG", 12.5m, "Liberado", 30, "Não", DBNull.Value);
            tabela.Rows.Add("NÃO", "Sim", "NÃO", "x", "S", "2");
            return tabela;
        }

        [Fact]
        public void Conversores_DeCadaTipoDeCelula()
        {
            var planilha = Planilha();
            var unitex = new ItemUnitex();
            Assert.Equal("DIPIRONA 500MG", unitex.ConverterString(planilha, 0, 0));
            Assert.Equal(12.5m, unitex.ConverterDecimal(planilha, 0, 1));
            // The text 'Liberado' and the DBNull in column 5 both convert to 0.
            Assert.Equal(0, unitex.ConverterDecimal(planilha, 0, 2));
            Assert.Equal(0, unitex.ConverterDecimal(planilha, 0, 5));
            Assert.Equal(30, unitex.ConverterInt(planilha, 0, 3));
            Assert.Equal(0, unitex.ConverterInt(planilha, 0, 5));
            Assert.False(unitex.ConverterBoolean(planilha, 0, 4));
            // The first type reads 'Sim' as true and both spellings of 'não' as false; the second
            // type is checked with 'S' as true and 'NÃO' as false.
            Assert.False(unitex.ConverterBoolean(planilha, 1, 0));
            Assert.True(unitex.ConverterBoolean(planilha, 1, 1));

            var anvisa = new ItemAnvisa();
            Assert.Equal("DIPIRONA 500MG", anvisa.ConverterString(planilha, 0, 0));
            Assert.Equal(12.5m, anvisa.ConverterDecimal(planilha, 0, 1));
            Assert.Equal(0, anvisa.ConverterDecimal(planilha, 0, 2));
            Assert.Equal(0, anvisa.ConverterDecimal(planilha, 0, 5));
            Assert.False(anvisa.ConverterBoolean(planilha, 1, 2));
            Assert.True(anvisa.ConverterBoolean(planilha, 1, 4));
        }
    }
}
