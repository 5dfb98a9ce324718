/*
 * Data-contract entity holding one named, accumulated decimal total linked to a ReducaoZ. It has
 * no ClasseTabela attribute, so the table scan skips it.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(TotalizadorParcial))]
    public class TotalizadorParcial:Entidade
    {
        [DataMember]
        public string DescricaoTotalizador { get; set; }

        [DataMember]
        public decimal ValorAcumulado { get; set; }
   
        [DataMember]
        public ReducaoZ ReducaoZFk { get; set; }

    }
}
