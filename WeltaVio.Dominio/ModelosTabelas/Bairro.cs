/*
 * Entity that links NomeBairro to a Cidade and checks both through IDataErrorInfo. The indexer
 * forwards to the GetValidationError override, which runs a static Validadores check for each
 * property and passes the result and the property name to MensagemErroFormatada.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Bairro))]
    [DataContract]
    [ClasseTabela("Bairros")]
    public class Bairro : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Bairro";
        }

        #region DataMembers

        [DataGridHeader("Nome", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string NomeBairro { get; set; }

        /// <summary>
        /// CidadeFk holds a whole Cidade object rather than an id, and it is validated as an
        /// object.
        /// </summary>
        [DataGridHeader("Cidade", 200, "NomeCidade")]
        [DataMember]
        [Validavel]
        [ModeloSerializavel]
        [FiltroBusca(2)]
        public Cidade CidadeFk { get; set; }

        #endregion DataMembers

        #region IDataErrorInfo Members

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// A name without a case leaves errors as null, and that null still goes through
        /// MensagemErroFormatada.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string errors = null;

            switch (propertyName)
            {
                case "NomeBairro":
                    errors = Validadores.ValidaCampoStringTamanhoMinimo(NomeBairro);
                    break;

                case "CidadeFk":
                    errors = Validadores.Objeto(CidadeFk);
                    break;
            }
            return MensagemErroFormatada(errors, propertyName);
        }

        #endregion IDataErrorInfo Members

    }
}
