/*
 * Stores an active-ingredient name and its text. It satisfies IDataErrorInfo without validating
 * anything: the indexer returns null for every column, and Error has only a private setter that
 * this class never assigns.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(BulaDefinicaoPrincipio))]
    [Util.Attributes.ClasseTabela("BulaDefinicaoPrincipio")]
    public class BulaDefinicaoPrincipio : Entidade, IDataErrorInfo
    {
        [Util.Attributes.DataGridHeader("Princípio ativo", 500)]
        [FiltroBusca(1)]
        public String NomePrincipioAtivo
        {
            get;
            set;
        }

        public String Texto
        {
            get;
            set;
        }

        public string this[string columnName]
        {
            get { return null; }
        }

        public string Error
        {
            get; private set;
        }
    }
}
