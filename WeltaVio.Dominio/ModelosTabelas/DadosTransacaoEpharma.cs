/*
 * Extends DadosTransacaoPbm with sequence, PDV, transaction and card strings, an IsConvenioPbm
 * flag and a list of MedicamentoEpharmaAutorizado items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;



namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(DadosTransacaoEpharma))]
    [DataContract]
    public class DadosTransacaoEpharma : DadosTransacaoPbm
    {
        [DataMember]
        public string NumeroSequencial { get; set; }

        [DataMember]
        public string NumeroPdv { get; set; }

        [DataMember]
        public string NumeroTransacao { get; set; }

        [DataMember]
        public string CartaoVenda { get; set; }

        [DataMember]
        public bool IsConvenioPbm { get; set; }


        /// <summary>
        /// Starts as an empty BindingList so a new transaction accepts items at once; assigning
        /// MedicamentosAutorizados replaces the list reference rather than copying items into it.
        /// </summary>
        private IList<MedicamentoEpharmaAutorizado> _medicamentosAutorizados = new BindingList<MedicamentoEpharmaAutorizado>();

        [DataMember]
        public virtual IList<MedicamentoEpharmaAutorizado> MedicamentosAutorizados
        {
            get { return _medicamentosAutorizados; }
            set { _medicamentosAutorizados = value; }
        }
    }
}
