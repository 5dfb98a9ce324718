/*
 * Carries a product id, description and price for a label, and the DataContract and DataMember
 * marks put all three properties into data-contract serialization.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace WeltaVio.Dominio.Relatorios
{
    [DataContract]
    [DisplayName]
    public class ViewInfoEtiquetaReport
    {
        [DataMember]
        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DataMember]
        [DisplayName("descricao")]
        public string Descricao { get; set; }

        [DataMember]
        [DisplayName("preco")]
        public int Preco { get; set; }
    }
}
