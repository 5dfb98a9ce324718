/*
 * Holds one Descricao, shown in a grid column and marked with FiltroBusca(1). Its IDataErrorInfo
 * indexer always returns null and Error is never set here, so no property ever reports an error.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Patologia))]
    [DataContract]
    [ClasseTabela("Patologia")]
    public class Patologia : Entidade, IDataErrorInfo
    {
        #region DataMembers
        [DataGridHeader("Patologia", 500)]
        [FiltroBusca(1)]
        [DataMember]
        public string Descricao { get; set; }
        #endregion
        #region Implementation of IDataErrorInfo
        public string this[string columnName]
        {
            get { return null; }
        }

        public string Error { get; private set; }
        #endregion
    }
}
