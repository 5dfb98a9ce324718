/*
 * Holds previous and current laboratory, sale and fraction prices for one product, plus a
 * TipoDiferenca text and an AtualizarPrecos flag, as rows for a data grid. Each of the six prices
 * is stored as a decimal and shown through a matching read-only string that formats it as "R$"
 * text with two decimals, cutting extra digits instead of rounding them. Private empty setters let
 * serialization assign these strings, while the getters always rebuild them from the decimals.
 * Validation works as in ProdutoConsulta, with DescricaoCompleta the only checked property.
 */
using System;
using System.Linq;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using System.Diagnostics;
using WeltaVio.Dominio.Util;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ProdutoPrecoDiferente))]
    [DataContract]
    public class ProdutoPrecoDiferente : Entidade, IDataErrorInfo
    {
        #region Propriedades

        /// <summary>
        /// Returns a fixed name rather than product data, so displaying the object directly shows
        /// only this text.
        /// </summary>
        public override string ToString()
        {
            return "ProdutoPrecoDiferente";
        }

        /// <summary>
        /// CodigoAbc
        /// </summary>
        [DisplayName("med_abc")]
        [DataGridHeader("Código ABC Farma", 100)]
        [DataMember]
        public string CodigoAbc { get; set; }

        /// <summary>
        /// IdDadosProduto
        /// </summary>
        [DisplayName("id_dados_produto")]
        [DataGridHeader("Id DadosProduto", 100)]
        [DataMember]
        public int IdDadosProduto { get; set; }

        /// <summary>
        /// DescricaoCompleta
        /// </summary>
        [DisplayName("descricao_completa")]
        [DataGridHeader("Descrição completa", 300)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string DescricaoCompleta { get; set; }

        /// <summary>
        /// CodigoBarra
        /// </summary>
        [DisplayName("codigo_barra")]
        [DataGridHeader("Código barra", 120)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string CodigoBarra { get; set; }

        /// <summary>
        /// Laboratorio
        /// </summary>
        [DisplayName("laboratorio")]
        [DataGridHeader("Fabricante", 100)]
        [DataMember]
        public string Laboratorio { get; set; }

        /// <summary>
        /// Categoria
        /// </summary>
        [DisplayName("categoria")]
        [DataGridHeader("Categoria", 100)]
        [DataMember]
        public string Categoria { get; set; }

        /// <summary>
        /// PrecoLaboratorioAnterior
        /// </summary>
        [DisplayName("preco_laboratorio_anterior")]
        [DataMember]
        public decimal PrecoLaboratorioAnterior { get; set; }

        /// <summary>
        /// PrecoFormatadoLaboratorioAnterior
        /// </summary>
        [DataGridHeader("Valor Laboratorio Anterior", 60)]
        [DataMember]
        public string PrecoLaboratorioAnteriorFormatado
        {
            get
            {

                // The default decimal ToString has no group separators, so the Replace only turns
                // a '.' decimal point into the ',' that the checks below split on.
                string valor = this.PrecoLaboratorioAnterior.ToString().Replace(".", ",");
                // Whole numbers get ",00" appended: 35 becomes "R$ 35,00".
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        // One decimal digit is padded, so 35.5 gives "R$ 35,50". More than two are
                        // cut to two without rounding, so 35.129 gives "R$ 35,12", whereas
                        // GetValorFormatado in ProdutoConsulta would give "R$ 35,13".
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    // Exactly two decimals are only prefixed, so 35.10m keeps its trailing zero
                    // and gives "R$ 35,10". The cut above works toward zero for negatives: -1.239
                    // gives "R$ -1,23".
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            // Private empty setter: the serializer can assign the member, but the value is
            // discarded and the getter recomputes from PrecoLaboratorioAnterior.
            private set { }
        }

        /// <summary>
        /// PrecoLaboratorioAtual
        /// </summary>
        [DisplayName("preco_laboratorio_atual")]
        [DataMember]
        public decimal PrecoLaboratorioAtual { get; set; }

        /// <summary>
        /// PrecoFormatadoLaboratorioAtual
        /// </summary>
        [DataGridHeader("Valor Laboratorio Atual", 60)]
        [DataMember]
        public string PrecoLaboratorioAtualFormatado
        {
            get
            {

                // Same steps as PrecoLaboratorioAnteriorFormatado, applied to
                // PrecoLaboratorioAtual: 48.7 gives "R$ 48,70".
                string valor = this.PrecoLaboratorioAtual.ToString().Replace(".", ",");
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            private set { }
        }

        /// <summary>
        /// PrecoVendaAnterior
        /// </summary>
        [DisplayName("preco_venda_anterior")]
        [DataMember]
        public decimal PrecoVendaAnterior { get; set; }

        /// <summary>
        /// PrecoFormatadoVendaAnterior
        /// </summary>
        [DataGridHeader("Valor", 60)]
        [DataMember]
        public string PrecoVendaAnteriorFormatado
        {
            get
            {

                // Same formatting applied to PrecoVendaAnterior: 19.999 is cut to "R$ 19,99", not
                // rounded up to 20.
                string valor = this.PrecoVendaAnterior.ToString().Replace(".", ",");
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            private set { }
        }

        /// <summary>
        /// PrecoVendaAtual
        /// </summary>
        [DisplayName("preco_venda_atual")]
        [DataMember]
        public decimal PrecoVendaAtual { get; set; }

        /// <summary>
        /// PrecoFormatadoVendaAtual
        /// </summary>
        [DataGridHeader("Valor", 60)]
        [DataMember]
        public string PrecoVendaAtualFormatado
        {
            get
            {

                // Same formatting applied to PrecoVendaAtual: 12 gives "R$ 12,00" and 12.25 stays
                // "R$ 12,25".
                string valor = this.PrecoVendaAtual.ToString().Replace(".", ",");
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            private set { }
        }

        /// <summary>
        /// PrecoFracaoVendaAnterior
        /// </summary>
        [DisplayName("preco_fracao_venda_anterior")]
        [DataMember]
        public decimal PrecoFracaoVendaAnterior { get; set; }

        /// <summary>
        /// PrecoFormatadoFracaoVendaAnterior
        /// </summary>
        [DataGridHeader("Valor Fracao Venda Anterior", 60)]
        [DataMember]
        public string PrecoFracaoVendaAnteriorFormatado
        {
            get
            {

                // Same formatting applied to PrecoFracaoVendaAnterior: 0.5 gives "R$ 0,50".
                string valor = this.PrecoFracaoVendaAnterior.ToString().Replace(".", ",");
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            private set { }
        }

        /// <summary>
        /// PrecoFracaoVendaAtual
        /// </summary>
        [DisplayName("preco_fracao_venda_atual")]
        [DataMember]
        public decimal PrecoFracaoVendaAtual { get; set; }

        /// <summary>
        /// PrecoFormatadoFracaoVendaAtual
        /// </summary>
        [DataGridHeader("Valor Fracao Venda Atual", 60)]
        [DataMember]
        public string PrecoFracaoVendaAtualFormatado
        {
            get
            {

                // Same formatting applied to PrecoFracaoVendaAtual: 2.345 is cut to "R$ 2,34".
                string valor = this.PrecoFracaoVendaAtual.ToString().Replace(".", ",");
                if (valor.Split(',').Count() == 1)
                {
                    return "R$ " + valor + ",00";
                }
                else
                {
                    if (valor.Split(',').Count() == 2)
                    {
                        if (valor.Split(',')[1].Length == 1)
                            return "R$ " + valor + "0";
                        //Validação da quantidade de caracteres na casa dos centavos.
                        if (valor.Split(',')[1].Length > 2)
                            return "R$ " + valor.Split(',')[0] + "," + valor.Split(',')[1].Substring(0, 2);
                    }
                    valor = "R$ " + valor;
                    return valor;
                }
            }
            private set { }
        }

        /// <summary>
        /// TipoDiferenca
        /// </summary>
        [DisplayName("tipo_diferenca")]
        [DataGridHeader("Tipo Diferença", 60)]
        [DataMember]
        public string TipoDiferenca { get; set; }


        /// <summary>
        /// AtualizarPrecos
        /// </summary>
        [DisplayName("atualizar_precos")]
        [DataGridHeader("Atualizar Preços", 60)]
        [DataMember]
        public bool AtualizarPrecos { get; set; }


        /// <summary>
        /// IsItemFp
        /// </summary>
        [DataMember]
        public bool IsItemFp { get; set; }

        /// <summary>
        /// Aliquota
        /// </summary>
        [DisplayName("aliquota")]
        [DataMember]
        public decimal Aliquota { get; set; }

        #endregion

        #region IDataErrorInfo Members
        /// <summary>
        /// Per-property IDataErrorInfo lookup that forwards the property name to
        /// GetValidationError.
        /// </summary>
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Null means no object-level error; all checks go through the indexer.
        /// </summary>
        public string Error { get { return null; } }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            // Only DescricaoCompleta is checked. CodigoBarra is also marked [Validavel], but any
            // name other than "DescricaoCompleta" takes the default branch and leaves error null.
            switch (propertyName)
            {
                case "DescricaoCompleta":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(this.DescricaoCompleta);
                    break;

                // The configuration value is read for every unexpected name, but Debug.Fail only
                // acts in DEBUG builds and only when ShowDataError is "true".
                default:
                    // catches code errors
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            // Error holds what Validadores.ValidaCampoStringTamanhoMinimo returned, or null for
            // any other name, and MensagemErroFormatada builds the message the indexer returns
            // from it and the name.
            return MensagemErroFormatada(error, propertyName);
        }
        #endregion
    }
}
