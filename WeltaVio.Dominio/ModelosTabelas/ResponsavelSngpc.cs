/*
 * Models a responsible person with email, password and a linked Funcionario, each shown in a grid
 * column and marked with FiltroBusca. The IDataErrorInfo indexer sends each property name to
 * GetValidationError. That method runs Validadores.Email, Validadores.Senha or Validadores.Objeto
 * depending on the name and formats the result with MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ResponsavelSngpc))]
    [DataContract]
    public class ResponsavelSngpc : Entidade, IDataErrorInfo
    {
        #region [PROPRIEDADES]

        [DataGridHeader("Email", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string Email { get; set; }

        [DataGridHeader("Senha", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string Senha { get; set; }

        [DataGridHeader("Funcionario", 200, "Nome")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        [FiltroBusca(3)]
        public Funcionario FuncionarioFk { get; set; }

        #endregion

        public override string ToString()
        {
            return "Responsável SNGPC";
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
            // There is no default branch, so unknown names return the formatted null error without
            // the Debug.Fail check the other models use.
            switch (propertyName)
            {
                case "Email":
                    error = Validadores.Email(Email);
                    break;
                case "Senha":
                    error = Validadores.Senha(Senha);
                    break;
                case "FuncionarioFk":
                    error = Validadores.Objeto(FuncionarioFk);
                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }

        #endregion
    }
}
