/*
 * Names a commission group and carries its list of ComissaoGrupoComissao rules, each of which
 * points back through GrupoComissaoFk. Only Nome is validated: the indexer sends each property
 * name to GetValidationError, which checks Nome's minimum length and formats the result with
 * MensagemErroFormatada.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(GrupoComissao))]
    [DataContract]
    [ClasseTabela("Grupos de comissão")]
    public class GrupoComissao : Entidade, IDataErrorInfo
    {
        #region DataMembers
        [DataMember]
        [Validavel]
        public string Nome { get; set; }

        [DataMember]
        public IList<ComissaoGrupoComissao> ComissoesGrupoComissao { get; set; }
        #endregion
        #region Implementation of IDataErrorInfo
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string result = null;
            switch (propertyName)
            {
                case "Nome":
                    result = Validadores.ValidaCampoStringTamanhoMinimo(this.Nome);
                    break;
            }
            return MensagemErroFormatada(result, propertyName);
        }
        #endregion
    }
}
