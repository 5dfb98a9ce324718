/*
 * Stores a user name and password per AutorizadorPbm and Funcionario, plus a DrogariaId, with grid
 * column settings on the shown fields. The IDataErrorInfo indexer routes each property name to
 * GetValidationError, which picks one Validadores rule per name and formats the result with
 * MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(SenhaPbm))]
    [DataContract]
    [ClasseTabela("Senhas dos pbms")]
    public class SenhaPbm : Entidade, IDataErrorInfo
    {
        #region [PROPRIEDADES]

        [DataMember]
        [Validavel]
        [DataGridHeader("Autorizador", 150, "NomeAutorizador")]
        public AutorizadorPbm AutorizadorPbmFk { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Funcionario", 280, "Nome")]
        public Funcionario FuncionarioFk { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Usuario", 100)]
        public string Usuario { get; set; }

        [DataMember]
        [Validavel]
        [DataGridHeader("Senha", 100)]
        public string Senha { get; set; }

        /// <summary>
        /// Marked Validavel, but GetValidationError has no case for DrogariaId, so it always
        /// returns the formatted null error for it.
        /// </summary>
        [DataMember]
        [Validavel]
        public int DrogariaId { get; set; }

        #endregion

        public override string ToString()
        {
            return "Senha Pbm";
        }

        #region [VALIDAÇÔES]

        #region INDEX PROPERTIES

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Always null: no object-level error, only per-property messages.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        #endregion

        public override string GetValidationError(string propertyName)
        {
            string error = null;
            // There is no default branch, so names without a case, including DrogariaId, fall
            // through with error still null.
            switch (propertyName)
            {
                case "AutorizadorPbmFk":
                    error = Validadores.Objeto(AutorizadorPbmFk);
                    break;
                case "FuncionarioFk":
                    error = Validadores.Objeto(this.FuncionarioFk);
                    break;
                case "Usuario":
                    // The text field goes through Validadores.Objeto, the same call used for the
                    // two linked objects.
                    error = Validadores.Objeto(this.Usuario);
                    break;
                case "Senha":
                    // Only the password uses the minimum-length password rule.
                    error = Validadores.ValidaCampoSenhaTamanhoMinimo(this.Senha);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
