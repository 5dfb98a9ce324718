/*
 * Defines a maximum-discount rule for a promotion type, scoped to a product type and a category,
 * with an optional quantity cap and a company for agreement sales. Grid columns read the product
 * type and category names through null-safe properties. Validation goes through the IDataErrorInfo
 * indexer into GetValidationError, where some checks depend on other fields: the category only
 * when IsCategoriaEnabled is set, and the company only for CONVENIADO discounts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(DescontoMaximo))]
    [DataContract]
    [ClasseTabela("Desconto máximo")]
    public class DescontoMaximo : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// Defaults to true, so the category is required unless a caller turns it off.
        /// </summary>
        private bool _isCategoriaEnabled = true;
        #region Construtor
        public DescontoMaximo()
        {
            // A new rule starts capped at one unit, so zero must be set explicitly.
            Quantidade = 1;
        }

        public override string ToString()
        {
            return "Desconto máximo";
        }
        #endregion

        #region DataMembers
        [DataMember]
        [Validavel]
        public TipoPromocaoEnum TipoDesconto { get; set; }

        [DataMember]
        [Validavel]
        public TipoProduto TipoProdutoFk { get; set; }

        [DataGridHeader("Tipo de produto", 200)]
        [DataMember]
        public String NomeTipoProduto
        {
            // Returns an empty string instead of throwing when no product type is set;
            // NomeCategoria below does the same for the category.
            get { return TipoProdutoFk != null ? TipoProdutoFk.NomeTipo : ""; }
        }

        [DataMember]
        [Validavel]
        public Categoria CategoriaFk { get; set; }

        [DataGridHeader("Categoria", 200)]
        [DataMember]
        public String NomeCategoria
        {
            get { return CategoriaFk != null ? CategoriaFk.NomeCategoria : "" ; }
        }

        [DataGridHeader("Percentual", 70)]
        [DataMember]
        [Validavel]
        public Decimal PorcDesconto { get; set; } //VOU ARMAZENANDO NPERCENTUAL : EX: .6 (60%) tb usado no DAO da tela de Desconto máximo

        [DataMember]
        [Validavel]
        public int Quantidade { get; set; } //Para limitar a quantidade max do produto. Quando nao tem limite,
        //a quantidade deve ser 0.

        [DataMember]
        [Validavel]
        public int DrogariaId { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }

        public bool IsCategoriaEnabled
        {
            get { return _isCategoriaEnabled; }
            set { _isCategoriaEnabled = value; }
        }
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
                case "PorcDesconto":
                    result = Validadores.ValorMaiorQueZeroValido(PorcDesconto);
                    break;
                case "TipoDesconto":
                    result =  Validadores.ValidaCampoStringVazio(TipoDesconto.ToString());
                    break;
                case "TipoProdutoFk":
                    // A null outcome leaves result null, and so does an empty string, because only
                    // a non-empty message is copied into result.
                    var tipoProdutoValidacao = Validadores.Objeto(TipoProdutoFk) ;
                    if (tipoProdutoValidacao == null)
                    {
                        
                        break;
                    }
                    if (!string.IsNullOrEmpty(tipoProdutoValidacao))
                    {
                        result = tipoProdutoValidacao;
                    }
                        
                    break;
                case "CategoriaFk":
                    if (IsCategoriaEnabled)
                        result = Validadores.Objeto(CategoriaFk);
                    break;
                case "EmpresaFk":
                    if (TipoDesconto == TipoPromocaoEnum.CONVENIADO)
                        result = Validadores.Objeto(EmpresaFk);
                    break;
                case "Quantidade":
                    // Zero is accepted here, so only negative quantities are flagged.
                    result = Quantidade < 0 ? "Quantidade deve ser maior ou igual a zero" : null;
                    break;
                case "DrogariaId":
                    result = Validadores.Objeto(DrogariaId);
                    break;
                default:
                    // Any other property name reaches this branch, such as NomeTipoProduto or
                    // IsCategoriaEnabled. It only stops in the debugger when the ShowDataError
                    // setting reads exactly "true"; otherwise result stays null.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return MensagemErroFormatada(result, propertyName);
        }
        #endregion
    }
}
