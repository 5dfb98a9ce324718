/*
 * Holds one supplier NF-e record: key, number, emission date as text, value, company name, CNPJ
 * and the raw XML. A manifestation status is turned by two computed properties into an icon pack
 * URI and a Portuguese label for display. DataEmissaoDate parses the stored emission text again on
 * every read. The transfer fields (Guid, origin and destination store ids, TransferidoSucesso)
 * choose StatusResource's icon. SaveXml does no saving of its own and only invokes whatever
 * delegate was assigned to HandlerSaveXml.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ArquivosXmlFornecedores))]
    [DataContract]
    public class ArquivosXmlFornecedores : Entidade
    {
        /// <summary>
        /// Plain public delegate field rather than an event, so any code holding the object can
        /// replace or clear it; it has no DataMember mark, so it is not carried by the data
        /// contract.
        /// </summary>
        public EventHandler HandlerSaveXml;
        [DataMember] public string ChaveNfe { get; set; }
        [DataMember] public string NumNfe { get; set; }
        [DataMember] public string DataEmissao { get; set; }
        /// <summary>
        /// Parses DataEmissao with the current culture on each read. Null text, or text that fails
        /// to parse, yields the fixed fallback built below, because the exception is swallowed.
        /// </summary>
        public DateTime DataEmissaoDate { get {
            try {
                if(DataEmissao != null)
                    return DateTime.Parse(DataEmissao);
            } catch (Exception){ /* ignored */ }

            return new DateTime(2000,1,1);
        } }
        [DataMember] public decimal ValorNfe { get; set; }
        [DataMember] public string RazaoSocial { get; set; }
        [DataMember] public string Cnpj { get; set; }
        [DataMember] public string XmlNfe { get; set; }
        [DataMember] public bool Remover { get; set; }
        [DataMember] public string Destinatario { get; set; }
        [DataMember] public StatusManifestacaoEnum StatusManifestacao { get; set; }
        /// <summary>
        /// Maps the status to a WPF pack URI for an image in the WeltaVio.Sistema assembly; a
        /// status outside the three listed cases gives an empty string.
        /// </summary>
        [DataMember]
        public string ImageSourceStatus {
            get {
                switch (StatusManifestacao) {
                    case StatusManifestacaoEnum.AguardandoConfirmacao:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-em-processamento.png";
                    case StatusManifestacaoEnum.ConfirmacaoCiencia:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/download.png";
                    case StatusManifestacaoEnum.Pronto:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/checked-green.png";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Same three-way mapping as ImageSourceStatus, but producing the user-facing text;
        /// unlisted statuses give an empty string.
        /// </summary>
        [DataMember]
        public string StatusString {
            get {
                switch (StatusManifestacao) {
                    case StatusManifestacaoEnum.AguardandoConfirmacao:
                        return "XML existe (aguardando solicitação)";
                    case StatusManifestacaoEnum.ConfirmacaoCiencia:
                        return "Solicitação de XML efetuada";
                    case StatusManifestacaoEnum.Pronto:
                        return "Pronto para importar";
                    default:
                        return "";
                }
            }
        }
        [DataMember] public bool PossuiSngpc { get; set; }
        [DataMember] public string Guid { get; set; }
        [DataMember] public int DrogariaOrigemId { get; set; }
        [DataMember] public int DrogariaDestinoId { get; set; }
        [DataMember] public bool TransferidoSucesso { get; set; }
        /// <summary>
        /// Not a data member; it picks the cloud-sync image when TransferidoSucesso is true and the
        /// neutral image otherwise.
        /// </summary>
        public string StatusResource {
            get {
                return TransferidoSucesso ? "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/cloud-sync.png" : "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
            }
        }
        [DataMember] public string DescricaoMatrizFilial { get; set; }
        public string PossuiSngpcString { get; set; }
        public NotaFiscal NotaFiscalFk { get; set; }
        public bool JaImportada { get; set; }

        /// <summary>
        /// Raises HandlerSaveXml with this object as sender and empty arguments; with no delegate
        /// assigned it does nothing. It is virtual, so subclasses can replace the behaviour.
        /// </summary>
        public virtual void SaveXml() {
            if (HandlerSaveXml != null)
                HandlerSaveXml(this, new EventArgs());
        }
    }
}
