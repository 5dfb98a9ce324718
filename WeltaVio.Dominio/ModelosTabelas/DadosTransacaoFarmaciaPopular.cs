/*
 * Extends DadosTransacaoPbm with authorisation, reversal and cupom numbers, seller credentials,
 * customer and prescriber data, and the list of MedicamentoFpAutorizado items for the transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(DadosTransacaoFarmaciaPopular))]
    [DataContract]
    public class DadosTransacaoFarmaciaPopular : DadosTransacaoPbm
    {
        #region Properties

        [DataMember]
        public string NoAutorizacao { get; set; }

        [DataMember]
        public string NoEstorno { get; set; }

        [DataMember]
        public string NoCupom { get; set; }

        [DataMember]
        public string NomeCliente { get; set; }

        /// <summary>
        /// Producao is a plain flag stored with the transaction; nothing in this class acts on it.
        /// </summary>
        [DataMember]
        public bool Producao { get; set; }

        [DataMember]
        public string UsuarioVendedor { get; set; }

        [DataMember]
        public string SenhaVendedor { get; set; }

        /// <summary>
        /// Non-nullable, so an unset prescription date reads as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DataDaReceita { get; set; }

        [DataMember]
        public string CpfCliente { get; set; }

        /// <summary>
        /// ClienteId and CpfCliente are kept side by side; nothing here checks that they name the
        /// same customer.
        /// </summary>
        [DataMember]
        public int ClienteId { get; set; }

        [DataMember]
        public string Crm { get; set; }

        [DataMember]
        public string UfCrm { get; set; }

        [DataMember]
        public int Digitalizado { get; set; }

        /// <summary>
        /// Starts empty so items can be added to a new transaction right away; the setter swaps the
        /// whole list, so code holding the old reference no longer sees later changes.
        /// </summary>
        private IList<MedicamentoFpAutorizado> _medicamentosAutorizados = new BindingList<MedicamentoFpAutorizado>();
        [DataMember]
        public virtual IList<MedicamentoFpAutorizado> MedicamentosAutorizados
        {
            get { return _medicamentosAutorizados; }
            set { _medicamentosAutorizados = value; }
        }

        #endregion Properties
    }
}
