/*
 * Links an Ean string to a Patologia through PatologiaFk. Like Patologia, its indexer always
 * returns null and its privately settable Error is never set here, so it reports no validation
 * errors.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ProdutoPatologia))]
    [DataContract]
    [ClasseTabela("ProdutoPatologia")]
    public class ProdutoPatologia : Entidade, IDataErrorInfo
    {
        #region DataMembers
        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public Patologia PatologiaFk { get; set; }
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
