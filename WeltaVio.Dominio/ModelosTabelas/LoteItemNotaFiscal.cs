/*
 * Describes one batch line of a fiscal note item: batch code, quantity, a Pmc value, and
 * fabrication and validity dates. The constructor sets both dates to the same fixed value, so
 * neither starts at DateTime's default.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    public class LoteItemNotaFiscal : Entidade
    {
        public LoteItemNotaFiscal()
        {
            DataFabricacao = new DateTime(2001,1,1);
            DataValidade = new DateTime(2001,1,1);
        }
        [DataMember]
        public DateTime DataFabricacao { get; set; }

        [DataMember]
        public DateTime DataValidade { get; set; }

        [DataMember]
        public decimal Pmc { get; set; }

        [DataMember]
        public string Lote { get; set; }

        [DataMember]
        public int Quantidade { get; set; }
    }
}
