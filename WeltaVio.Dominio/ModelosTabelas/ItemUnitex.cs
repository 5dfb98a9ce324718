/*
 * Holds one product row with laboratory, prices, fraction quantity, tax rate and up to five
 * barcodes. It also has helpers that read one cell of a DataTable by row and column index and
 * convert it. Each helper indexes dtValue.Rows[row][col] directly, so out-of-range indexes throw,
 * and the numeric helpers turn DBNull into 0.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ItemUnitex))]
    [DataContract]
    [ClasseTabelaAttribute("Itens unitex")]
    public class ItemUnitex: Entidade
    {
        [DataMember]
        public int NrProduto { get; set; }

        [DataMember]
        public string Descricao { get; set; }
        
        [DataMember]
        public int NrLab { get; set; }
        
        [DataMember]
        public string NomeLab { get; set; }
        
        [DataMember]
        public string Apresentacao { get; set; }
        
        [DataMember]
        public decimal PrecoFabr { get; set; }
        
        [DataMember]
        public decimal PrecoVenda { get; set; }
        
        [DataMember]
        public int QtdFrac { get; set; }
        
        [DataMember]
        public int Tipo { get; set; }
        
        [DataMember]
        public string Portaria { get; set; }
        
        [DataMember]
        public decimal Aliquota { get; set; }
        
        [DataMember]
        public string CodBarras { get; set; }
        
        [DataMember]
        public string CodBarras2 { get; set; }
        
        [DataMember]
        public string CodBarras3 { get; set; }
        
        [DataMember]
        public string CodBarras4 { get; set; }
        
        [DataMember]
        public string CodBarras5 { get; set; }

        /// <summary>
        /// DBNull converts to an empty string through its ToString.
        /// </summary>
        public string ConverterString(DataTable dtValue, int row, int col)
        {
            return dtValue.Rows[row][col].ToString();
        }

        public decimal ConverterDecimal(DataTable dtValue, int row, int col)
        {
            if(!(dtValue.Rows[row][col] is DBNull))
            {
                // Any cell whose text contains "liberado" in any letter case, such as "LIBERADO",
                // yields zero instead of being parsed. Other values go through Convert.ToDecimal,
                // which parses strings with the current culture.
                if (dtValue.Rows[row][col].ToString().ToLower().Contains("liberado"))
                    return decimal.Zero;
                else
                    return Convert.ToDecimal(dtValue.Rows[row][col]);
            }
            else
            {
                return 0;
            }
        }

        public int ConverterInt(DataTable dtValue, int row, int col)
        {
            if (!(dtValue.Rows[row][col] is DBNull))
            {
                return Convert.ToInt32(dtValue.Rows[row][col]);
            }
            else
            {
                return 0;
            }
        }

        public bool ConverterBoolean(DataTable dtValue, int row, int col)
        {
            // Only the exact texts "Não" and "NÃO" give false; everything else gives true,
            // including "não", an empty cell or DBNull.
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
