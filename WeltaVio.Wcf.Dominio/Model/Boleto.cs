/*
 * Boleto is a WCF data contract for one bill: client link, due date, status, file name,
 * payment-marking fields and amount. Download only forwards to whatever handler a caller has
 * attached.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [KnownType(typeof(Boleto))]
    [DataContract]
    public class Boleto : Entidade
    {
        private int _clienteId;
        [DataMember]
        public Cliente ClienteFk { get; set; }
        [DataMember]
        public int ClienteId
        {
            get { return _clienteId; }
            set { _clienteId = value; }
        }
        [DataMember]
        public DateTime DataVencimento { get; set; }
        [DataMember]
        public SituacaoEnum Situacao { get; set; }
        [DataMember]
        public string NomeArquivo { get; set; }
        [DataMember]
        public string IdentificacaoBoleto { get; set; }
        [DataMember]
        public bool MarcadoComoPago { get; set; }
        [DataMember]
        public DateTime DataMarcadoComoPago { get; set; }
        [DataMember]
        public decimal Valor { get; set; }
        [DataMember]
        public int VezesMarcadoComoPago { get; set; }
        /// <summary>
        /// This is a public field with no DataMember, so it is not serialized and any handler
        /// exists only on the local instance.
        /// </summary>
        public EventHandler DownloadHandler;
        public void Download()
        {
            // With no handler attached, Download does nothing; otherwise the handler gets this
            // bill as sender and empty EventArgs.
            if (DownloadHandler != null)
                this.DownloadHandler(this, new EventArgs());
        }

        /// <summary>
        /// Without DataMember, the file bytes are left out of the serialized contract.
        /// </summary>
        public byte[] Bytes { get; set; }
    }
}
