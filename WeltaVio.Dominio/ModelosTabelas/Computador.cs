/*
 * Stores a computer record with a name, a drogaria id, an identification string and a PBM
 * autorizador, mostly through explicit backing fields. The data contract lists AtualizacaoFp as a
 * known type. Its IDataErrorInfo indexer forwards property names to GetValidationError, which
 * checks only Nome and AutorizadorPbmFk.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(AtualizacaoFp))]
    [DataContract]
    public class Computador : Entidade, IDataErrorInfo
    {
        private string _nome;
        private Drogaria _drogariaFk;
        private AutorizadorPbm _autorizadorPbm;
        private string _identificacao;
        public override string ToString()
        {
            return " Computador ";
        }

        [DataMember]
        [Validavel]
        [DataGridHeader("Nome", 150)]
        public string Nome
        {
            get { return _nome; }
            set { _nome = value;}
        }

        [DataMember]
        [DataGridHeader("Drogaria", 150, "RazaoSocial")]
        public int DrogariaId { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Autorizador", 150, "NomeAutorizador")]
        public AutorizadorPbm AutorizadorPbmFk
        {
            get { return _autorizadorPbm; }
            set { _autorizadorPbm = value; }
        }

        [DataMember]
        public string Identificacao
        {
            get { return _identificacao; }
            set { _identificacao = value; }
        }
        #region validacao
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error { get { return null; } }

        /// <summary>
        /// There is no default branch, so any other name, including Identificacao and DrogariaId,
        /// yields MensagemErroFormatada(null, name). Unlike the other models, it skips the
        /// ShowDataError debug check.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "AutorizadorPbmFk":
                    error = Validadores.Objeto(AutorizadorPbmFk);
                    break;
                case "Nome":
                    // Nome goes through the same Validadores.Objeto check used for the autorizador
                    // reference.
                    error = Validadores.Objeto(Nome);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
