/*
 * Models one node of a chart of accounts for data-contract serialization and grid display. Each
 * node links to a parent node through PlanoContasFk and to a Conta through ContaFk. Nivel drives
 * the two indentation strings and the combo label, which is built by walking the parent chain from
 * the root down. Per-property validation goes through IDataErrorInfo: the indexer passes each
 * column name to GetValidationError, which picks a Validadores check and formats its result with
 * the inherited MensagemErroFormatada.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(PlanoContas))]
    [DataContract]
    [ClasseTabela("Plano de contas")]
    public class PlanoContas : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Returns a fixed label rather than any field value, so every instance prints the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return "Plano de contas";
        }
        #region [ Private Variaveis ]
        /// <summary>
        /// Starts as an empty list, so Planos returns a list rather than null until a caller
        /// assigns null.
        /// </summary>
        private IList<PlanoContas> _planos = new List<PlanoContas>();
        #endregion

        #region [ Propriedades Negócio ]

        [DataGridHeader("Plano de Contas", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string NomePlanoContas { get; set; }

        [DataMember]
        [Validavel]
        public string DescricaoPlanoContas { get; set; }

        [DataMember]
        [Validavel]
        public int Nivel { get; set; }

        [DataGridHeader("Tipo", 100)]
        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public TipoContaEnum TipoConta { get; set; }

        [DataMember]
        [Validavel]
        public string NumeroConta { get; set; }

        [DataMember]
        [Validavel]
        public string OrdemNumeroConta { get; set; }


        [DataMember]
        public PlanoContas PlanoContasFk { get; set; }

        [DataGridHeader("Conta", 150)]
        [DataMember]
        [Validavel]
        [FiltroBusca(3)]
        public Conta ContaFk { get; set; }

        /// <summary>
        /// Adds one tab per level below the first: Nivel 3 gives two tabs, and Nivel 1, 0 or a
        /// negative value gives an empty string.
        /// </summary>
        public string DisplaySpace
        {
            get
            {
                string retorno = "";
                for (int i = 0; i < Nivel - 1; i++)
                {
                    retorno += "\t";
                }
                return retorno;
            }
        }

        /// <summary>
        /// Uses the same depth rule as DisplaySpace but adds four dashes per level and a leading
        /// bar. For example, Nivel 3 gives "|--------", while an empty result gets no bar.
        /// </summary>
        [DataMember]
        public string DisplaySpaceWeb
        {
            get
            {
                string retorno = "";
                for (int i = 0; i < Nivel - 1; i++)
                {
                    retorno += "----";
                }
                if (!string.IsNullOrEmpty(retorno))
                    retorno = "|" + retorno;
                return retorno;
            }
        }

        [DataMember]
        public string NomePlanoContasCombo { get { return GetNomePlanoPai(this); } }

        /// <summary>
        /// Recurses to the root first, so ancestors come before the node. A root at Nivel 1 named
        /// "Receitas" with a child at Nivel 2 named "Vendas" yields " -&gt; 1 - Receitas -&gt; 2 -
        /// Vendas". The parent chain must end in null, since a cycle would recurse without end.
        /// </summary>
        public string GetNomePlanoPai(PlanoContas plano)
        {
            string pais = "";
            if (plano.PlanoContasFk != null)
                pais += GetNomePlanoPai(plano.PlanoContasFk);

            pais += " -> " + plano.Nivel + " - " + plano.NomePlanoContas;
            return pais;

        }

        public IList<PlanoContas> Planos
        {
            get { return _planos; }
            set { _planos = value; }
        }
        #endregion

        public string NomeAnterior { get; set; }
        public string this[string columnName]
        {
            get
            {
                return GetValidationError(columnName);
            }
        }


        /// <summary>
        /// Always null, so no object-level error is reported and all messages come per property
        /// through the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }


        public override string GetValidationError(string propertyName)
        {
            string validationMessage = null;

            switch (propertyName)
            {
                case "NomePlanoContas":
                    validationMessage = Validadores.ValidaCampoStringTamanhoMinimo(NomePlanoContas);
                    break;
                case "DescricaoPlanoContas":
                    validationMessage = Validadores.ValidaCampoStringTamanhoMinimo(DescricaoPlanoContas);
                    break;
                case "Nivel":
                    validationMessage = Validadores.ValorPositivoValido(Nivel);
                    break;
                case "TipoConta":
                    validationMessage = Validadores.ValidaCampoStringVazio(TipoConta.ToString());
                    break;
                case "NumeroConta":
                    validationMessage = Validadores.NumeroContaValido(NumeroConta);
                    break;
                case "OrdemNumeroConta":
                    validationMessage = Validadores.ValidaCampoStringVazio(OrdemNumeroConta);
                    break;
                case "ContaFk":
                    validationMessage = Validadores.Objeto(ContaFk);
                    break;

                // An unknown name returns the formatted form of a null message. Debug.Fail fires
                // only when the ShowDataError setting reads exactly "true", and only in builds
                // where DEBUG is defined.
                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(validationMessage, propertyName);
        }

    }
}
