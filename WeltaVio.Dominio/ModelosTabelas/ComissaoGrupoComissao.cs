/*
 * Holds one commission rule inside a commission group: a sale type, a percentage or a fixed value,
 * the product and group it applies to, and a validity window. The constructor opens the window at
 * the current moment, and Status reads it to label the rule. The IDataErrorInfo indexer sends each
 * property name to GetValidationError, which checks the dates and the required references and
 * passes the outcome through MensagemErroFormatada.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ComissaoGrupoComissao))]
    [DataContract]
    public class ComissaoGrupoComissao : Entidade, IDataErrorInfo
    {
        #region Construtores
        public ComissaoGrupoComissao()
        {
            // Both dates start at the same instant, so a new rule reads as "Ativa" until its
            // validity day has passed.
            DataInicio = DataValidade = System.DateTime.Now;
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Not a data member, so it is recomputed wherever it is read. Example: DataInicio on the
        /// 10th and DataValidade on the 5th gives "Expirou", while a DataValidade of today at any
        /// hour still counts as active because only date parts are compared.
        /// </summary>
        public string Status { get { return DataInicio > DataValidade || DataValidade.Date < DateTime.Now.Date ? "Expirou" : "Ativa"; } }

        [DataMember]
        public TipoVendaEnum TipoVenda { get; set; }

        [DataMember]
        public Decimal ComissaoPorc { get; set; }

        [DataMember]
        public bool IsComissaoPorValor { get; set; }

        [DataMember]
        public Decimal ValorComissao { get; set; }

        [DataMember]
        public DateTime DataInicio { get; set; }

        [DataMember]
        public DateTime DataValidade { get; set; }

        [DataMember]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public GrupoComissao GrupoComissaoFk { get; set; }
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
                case "DataInicio":
                    // Both date cases run the same order check, and only after the date itself
                    // passes, so editing either end re-evaluates the pair.
                    result = Validadores.ValidaCampoData(DataInicio);
                    if (result == null)
                    {
                        result = (this.DataValidade < this.DataInicio) ? "Data inicial deve ser menor que a data final." : null;
                    }
                    break;
                case "DataValidade":
                    result = Validadores.ValidaCampoData(DataValidade);
                    if (result == null)
                    {
                        result = (this.DataValidade < this.DataInicio) ? "Data inicial deve ser menor que a data final." : null;
                    }
                    break;
                case "ComissaoPorc":
                    result = Validadores.ValorValido(ComissaoPorc);
                    break;
                case "ProdutoFk":
                    result = Validadores.Objeto(ProdutoFk);
                    break;
                case "GrupoComissaoFk":
                    result = Validadores.Objeto(GrupoComissaoFk);
                    break;
            }
            return MensagemErroFormatada(result, propertyName);
        }
        #endregion
    }
}
