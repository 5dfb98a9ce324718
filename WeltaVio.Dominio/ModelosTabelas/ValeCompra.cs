/*
 * Purchase voucher entity tracking the original value, the remaining balance, the issuing coupon
 * and an optional client. FiltroBusca orders the search by voucher number, then description, then
 * client.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(ValeCompra))]
    public class ValeCompra : Entidade
    {

        [DataMember]
        public string Usado
        {
            // Derived from Restante: a balance of exactly zero gives a fixed marker text, and any
            // other balance, including a negative one, gives an empty string. The empty private
            // setter lets it be a data member while discarding any assigned value.
            get
            {
                if (Restante == 0)
                    return "Dramerel";
                return "";
            }
            private set { }
        }

        [DataMember]
        [DataGridHeader("Valor", 80)]
        public decimal Valor { get; set; }

        [DataMember]
        [DataGridHeader("Restante", 80)]
        public decimal Restante { get; set; }

        [DataMember]
        [DataGridHeader("Descrição", 100)]
        [FiltroBusca(2)]
        public string Descricao { get; set; }

        [DataMember]
        public int CupomFiscalId { get; set; }

        [DataMember]
        public int Coo { get; set; }

        [DataMember]
        [DataGridHeader("Nº vale-compra", 100)]
        [FiltroBusca(1)]
        public long NumeroValeCompra { get; set; }

        [DataMember]
        [FiltroBusca(3)]
        public Cliente ClienteFk { get; set; }

        /// <summary>
        /// Returns an empty string when no client is linked; otherwise returns the client's Nome.
        /// </summary>
        public string NomeCliente
        {
            get
            {
                if (ClienteFk != null)
                {
                    return ClienteFk.Nome;
                }
                return "";
            }
        }
    }
}
