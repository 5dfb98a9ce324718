/*
 * Holds one row of product reference data: active ingredient, laboratory, registration codes, up
 * to three EAN codes, product description, the PF and PMC price columns with their numeric
 * suffixes, and several yes/no flags. Three helper methods read a DataTable cell by row and column
 * index and convert it to string, decimal or bool, so a caller can fill these properties from a
 * loaded table.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    /// <summary>
    /// IsReference = true keeps object identity during serialization, so shared references to one
    /// item are written once.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ItemAnvisa))]
    public class ItemAnvisa : Entidade
    {
        [DataMember]
        public String PrincipioAtivo { get; set; }
        [DataMember]
        public String CnpjLab { get; set; }
        [DataMember]
        public String NomeLab { get; set; }
        [DataMember]
        public String CodigoGGREM { get; set; }
        [DataMember]
        public String RegistroMs { get; set; }
        [DataMember]
        public string Ean { get; set; }
        [DataMember]
        public string Ean2 { get; set; }
        [DataMember]
        public string Ean3 { get; set; }
        [DataMember]
        public String NomeProduto { get; set; }
        [DataMember]
        public String Apresentacao { get; set; }
        [DataMember]
        public String ClasseTerapeutica { get; set; }
        [DataMember]
        public String TipoProduto { get; set; }
        [DataMember]
        public decimal PFSemImpostos { get; set; }
        [DataMember]
        public decimal PF0 { get; set; }
        [DataMember]
        public decimal PF12 { get; set; }
        [DataMember]
        public decimal PF17 { get; set; }
        [DataMember]
        public decimal PF17ALC { get; set; }
        [DataMember]
        public decimal PF17p5 { get; set; }
        [DataMember]
        public decimal PF17p5ALC { get; set; }
        [DataMember]
        public decimal PF18 { get; set; }
        [DataMember]
        public decimal PF18ALC { get; set; }
        [DataMember]
        public decimal PF20 { get; set; }
        [DataMember]
        public decimal PMC0 { get; set; }
        [DataMember]
        public decimal PMC12 { get; set; }
        [DataMember]
        public decimal PMC17 { get; set; }
        [DataMember]
        public decimal PMC17ALC { get; set; }
        [DataMember]
        public decimal PMC17p5 { get; set; }
        [DataMember]
        public decimal PMC17p5ALC { get; set; }
        [DataMember]
        public decimal PMC18 { get; set; }
        [DataMember]
        public decimal PMC18ALC { get; set; }
        [DataMember]
        public decimal PMC20 { get; set; }
        [DataMember]
        public Boolean RestricaoHospitalar { get; set; }
        [DataMember]
        public Boolean CAP { get; set; }
        [DataMember]
        public Boolean CONFAZ87 { get; set; }
        [DataMember]
        public string AnaliseRecursal { get; set; }
        [DataMember]
        public string PositivaNegativa { get; set; }
        [DataMember]
        public Boolean Comercializacao2016 { get; set; }
        [DataMember]
        public String Tarja { get; set; }

        /// <summary>
        /// Returns the cell's ToString(); a DBNull cell yields an empty string, and a row or column
        /// index out of range throws from the DataTable indexer.
        /// </summary>
        public String ConverterString(DataTable dtValue, int row, int col)
        {
            return dtValue.Rows[row][col].ToString();
        }
        /// <summary>
        /// DBNull becomes 0, text containing "liberado" becomes 0, and anything else goes through
        /// Convert.ToDecimal, which reads strings with the current culture and throws on text it
        /// cannot parse, such as "abc".
        /// </summary>
        public decimal ConverterDecimal(DataTable dtValue, int row, int col)
        {

            if (!(dtValue.Rows[row][col] is DBNull))
            {
                // The text is lowercased first, so "Liberado" and "LIBERADO" both match, and the
                // match is a substring test anywhere in the cell.
                if (dtValue.Rows[row][col].ToString().ToLower().Contains("liberado"))

                    return 0;

                else
                    return Convert.ToDecimal(dtValue.Rows[row][col]);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Only the exact strings "Não" and "NÃO" map to false; every other value, including empty,
        /// DBNull, "não" or "nao", returns true.
        /// </summary>
        public Boolean ConverterBoolean(DataTable dtValue, int row, int col)
        {


            if (dtValue.Rows[row][col].ToString() == "Não" || dtValue.Rows[row][col].ToString() == "NÃO")
            {

                return false;

            }
            else
            {
                return true;
            }
        }
    }
}
