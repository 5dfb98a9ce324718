/*
 * Describes one value portion of a posting tied to an ItemCupomFiscal, a product id, an Empresa
 * and a DadosTransacaoFarmaciaPopular. IDataErrorInfo is met by passing each property name to the
 * inherited GetValidationError.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(LancamentoParteValorItem))]
    [DataContract]
    public class LancamentoParteValorItem : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed label rather than any field values, so every instance shows the same
        /// text in lists and logs.
        /// </summary>
        public override string ToString()
        {
            return "LançamentoParteValorItem";
        }

        /// <summary>
        /// Both dates start as DateTime.Today, the local date at midnight; a data-contract
        /// deserializer skips this constructor, so deserialized instances take their dates from the
        /// payload instead.
        /// </summary>
        public LancamentoParteValorItem()
        {
            DataVencimento = DateTime.Today;
            DataLancamento = DateTime.Today;
        }

        [DataMember, Validavel]
        public string HistoricoLancamento { get; set; }

        [DataMember]
        public DateTime DataVencimento { get; set; }

        [DataMember]
        public DateTime DataLancamento { get; set; }

        //Valor parcela
        [DataMember, Validavel]
        public decimal Valor { get; set; }

        //Valor total do item parte
        [DataMember, Validavel]
        public decimal ValorTotal { get; set; }

        [DataMember]
        public ItemCupomFiscal ItemCupomFiscalFk { get; set; }

        /// <summary>
        /// The product is held as a plain id, while ItemCupomFiscalFk and EmpresaFk hold whole
        /// objects.
        /// </summary>
        [DataMember]
        public int ProdutoId { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        [DataMember]
        public DadosTransacaoFarmaciaPopular DadosTransacaoFarmaciaPopularFk { get; set; }

        #region IDataErrorInfo
        /// <summary>
        /// Não implementado
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }
        #endregion


    }
}
