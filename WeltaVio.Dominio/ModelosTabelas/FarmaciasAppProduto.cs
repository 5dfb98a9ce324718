/*
 * Links a product to its offer on the pharmacy app, with original and selling price, offer status,
 * last synchronization time, EAN, app id, SKU and quantity. StatusOfertaGrid maps the offer status
 * to a pack URI for a grid icon.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(FarmaciasAppProduto))]
    [DataContract]
    [ClasseTabela("FarmaciasAppProduto")]
    public class FarmaciasAppProduto : Entidade
    {
       
        public override string ToString()
        {
            return "Produto Farmacias app";
        }


        [DataMember]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public decimal PrecoOriginal { get; set; }

        [DataMember]
        public decimal PrecoVenda { get; set; }

        [DataMember]
        public StatusOfertaEnum StatusOferta { get; set; }

        [DataMember]
        public DateTime DataSincronizacao { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public int FarmaciasAppId { get; set; }

        [DataMember]
        public string Sku { get; set; }

        [DataMember]
        public int Quantidade { get; set; }

        /// <summary>
        /// Marcado and StatusOfertaGrid carry no DataMember, so neither travels with the serialized
        /// object.
        /// </summary>
        public bool Marcado { get; set; }

        public string StatusOfertaGrid
        {
            get
            {
                // Each status other than the three listed gets the blank image.
                switch (StatusOferta)
                {
                    case StatusOfertaEnum.Desativada:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/close.png";
                    case StatusOfertaEnum.NaoEnviada:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/entrega/waiting.png";
                    case StatusOfertaEnum.Sincronizada:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/checked-green.png";
                    default:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
            }
        }

    }
}
