/*
 * Holds a notification with description, image source, notification type, a synchronization type
 * id kept as text, and a viewed flag.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NotificacaoMatriz))]
    [DataContract]
    public class NotificacaoMatriz : Entidade
    {
        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public string ImageSource { get; set; }

        [DataMember]
        public TipoNotificacaoEnum TipoNotificacao { get; set; }

        [DataMember]
        public string IdTipoDeSincronizacao { get; set; }

        [DataMember]
        public bool Visualizada { get; set; }
    }
}
