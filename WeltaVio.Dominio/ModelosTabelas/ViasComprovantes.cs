/*
 * Holds one int count per receipt kind: sangria, suprimento, cash summary report, deferred sale
 * and its settlement, convenio sale, and Fp. The class implements IDataErrorInfo but adds no
 * validation of its own; the indexer relies on the GetValidationError inherited from Entidade.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(ViasComprovantes))]
    public class ViasComprovantes : Entidade, IDataErrorInfo
    {
        #region Propriedades

        [DataMember]
        public int ViasSangria { get; set; }
        [DataMember]
        public int ViasSuprimento { get; set; }
        [DataMember]
        public int ViasRelatorioResumoCaixa { get; set; }
        [DataMember]
        public int ViasVendaPrazo { get; set; }
        [DataMember]
        public int ViasBaixaVendaPrazo { get; set; }
        [DataMember]
        public int ViasVendaConvenio { get; set; }
        [DataMember]
        public int ViasFp { get; set; }

        #endregion
        #region Propriedades de Modelo

        public string Error { get { return null; } }
        /// <summary>
        /// The indexer calls GetValidationError, which this class does not override, so every
        /// column name gets the Entidade base result.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        #endregion


    }
}
