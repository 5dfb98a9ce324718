/*
 * Holds store settings. Only the two switches that push updates to the other stores are data
 * members, and every assignment to either of them raises the public Mudou flag. Nothing in this
 * class clears Mudou.
 */
using System.Runtime.Serialization;
using WeltaVio.Wcf.Dominio.Util;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Configuracoes))]
    [DataContract]
    public class Configuracoes : Entidade {
        /// <summary>
        /// Set by the two switch setters even when the assigned value equals the current one.
        /// </summary>
        public bool Mudou;
        public bool EntregaLiberarFinalizarVendaApos { get; set; }
        public bool EntregaPromptFinalizarVenda { get; set; }
        public bool GravaContatoEntregaComoCliente { get; set; }
        public bool InformaTransportadoraNoEnvioNfe { get; set; }
        public bool OrdenaPesquisaProdutoPorDescricao { get; set; }
        public bool PesquisaSomenteEmEstoque { get; set; }

        private bool _atualizaProdutosNasOutrasLojas;
        private bool _atualizaContasClientesNasOutrasLojas;

        /// <summary>
        /// PropriedadeAtiva supplies the order, caption, tooltip, colour and search keywords used
        /// to present this switch; both switches use order 1.
        /// </summary>
        [DataMember]
        [PropriedadeAtiva(ordem: 1, 
            caption:"Sempre que atualizar um cadastro aqui, será atualizado nas outras lojas", 
            tooltip:"Sempre que atualizar um cadastro aqui, será atualizado nas outras lojas", 
            hexaColor:"#FFC7C7C7", 
            keywords:"produto")]
        public bool AtualizaProdutosNasOutrasLojas
        {
            get { return _atualizaProdutosNasOutrasLojas; }
            set { _atualizaProdutosNasOutrasLojas = value; if(!Mudou)Mudou = true; }
        }
        [DataMember]
        [PropriedadeAtiva(ordem: 1, 
            caption:"Sempre que atualizar uma conta aqui, será atualizada nas outras lojas", 
            tooltip:"Sempre que atualizar uma conta aqui, será atualizada nas outras lojas", 
            hexaColor:"#FFC7C7C7", 
            keywords:"cliente prazo cred")]
        public bool AtualizaContasClientesNasOutrasLojas {
            get { return _atualizaContasClientesNasOutrasLojas; }
            set { _atualizaContasClientesNasOutrasLojas = value; if (!Mudou) Mudou = true; }
        }

        /// <summary>
        /// These three, like the plain bool properties above the backing fields, carry no
        /// DataMember mark, so they are not part of the serialized contract.
        /// </summary>
        public bool FarmaciasAppIsProducao { get; set; }
        public string FarmaciasAppClientId { get; set; }
        public string FarmaciasAppClientSecret { get; set; }
    }
}
