/*
 * Describes a fixed asset bought through an NF-e: description, purchase date, quantity and useful
 * life, the invoice's number, series, key, date and tax amounts, and the company's CNPJ, name,
 * address, state and city. Grid and search attributes mark which fields are listed and filtered.
 * Validation runs one property at a time. The IDataErrorInfo indexer forwards the property name to
 * GetValidationError, which picks a Validadores check, and MensagemErroFormatada formats the
 * result. An asset of type Componente must point to another asset through AtivoImobilizadoFk.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(Banco))]
    [DataContract]
    [ClasseTabelaAttribute("AtivoImobilizado")]
    public class AtivoImobilizado : Entidade, IDataErrorInfo {
        [DataMemberAttribute][Validavel][FiltroBusca(1)][DataGridHeader("Descrição", 180)] public string Descricao { get; set; }
        [DataMemberAttribute][Validavel] public DateTime DataCompra { get; set; }
        [DataMemberAttribute] public TipoMercadoriaEnum TipoMercadoria { get; set; }
        [DataMember]
        public AtivoImobilizado AtivoImobilizadoFk { get; set; }
        [DataMember]
        public PlanoContas PlanoContasFk { get; set; }
        /// <summary>
        /// Backed by a field that starts at 1, so a newly constructed asset has cost centre 1
        /// rather than 0.
        /// </summary>
        [DataMember] public int CentroCustosId {
            get{
                return _centroCustosId;
            }
            set{
                _centroCustosId = value;
            }
        }
        private int _centroCustosId = 1;
        [DataMemberAttribute] public int Quantidade { get; set; }
        [DataMember][Validavel][FiltroBusca(2)][DataGridHeader("Descr.utilização", 180)] public string DescricaoUtilizacaoBem { get; set; }
        [DataMemberAttribute][Validavel] public int VidaUtilEmMeses { get; set; }

        // NFe
        [DataMemberAttribute][Validavel] public int NumeroNfe { get; set; }
        [DataMemberAttribute][Validavel] public int SerieNfe { get; set; }
        [DataMemberAttribute][Validavel] public string ChaveNfe { get; set; }
        [DataMemberAttribute] public DateTime DataEmissaoNfe { get; set; }
        [DataMemberAttribute][Validavel] public decimal ValorProduto { get; set; }
        [DataMemberAttribute] public decimal ValorIcms { get; set; }
        [DataMemberAttribute] public decimal ValorIcmsSt { get; set; }
        [DataMemberAttribute] public decimal ValorIcmsFrete{ get; set;}
        [DataMemberAttribute] public decimal ValorDiferencialAliq { get; set; }

        // Empresa
        [DataMemberAttribute][Validavel] public string Cnpj { get; set; }
        [DataMemberAttribute][Validavel] public string NomeEmpresa { get; set; }
        [DataMemberAttribute][Validavel] public string Endereco { get; set; }
        [DataMemberAttribute] public UFEnum Uf { get; set; }
        [DataMemberAttribute][Validavel] public Cidade CidadeFk { get; set; }

        [DataMemberAttribute] public int OrdemDoItemNaNota { get; set; }

        #region [ IDataErrorInfo ]

        /// <summary>
        /// Binding code calls this with a property name; the message it returns, or null when the
        /// value is valid, comes from GetValidationError.
        /// </summary>
        public string this[string columnName] => GetValidationError(columnName);

        /// <summary>
        /// Always null: this model reports no object-level error, only per-property ones.
        /// </summary>
        public string Error => null;

        #endregion

        #region [ METODOS ]
        public override string ToString() {
            return "Ativo imobilizado";
        }
        #endregion

        #region [ VALIDACAO ]

        /// <summary>
        /// Returns the formatted message for one property. Names with an empty case, such as
        /// TipoMercadoria and Uf, always pass. Any name not listed triggers Debug.Fail, which only
        /// acts in debug builds, and then continues with no error.
        /// </summary>
        public override string GetValidationError(string propertyName) {
            string erro = null;

            switch (propertyName) {
                case "TipoMercadoria":
                    break;
                case "Descricao":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(Descricao);
                    break;
                case "DataCompra":
                    // Compares dates only, against the machine's local clock: a purchase dated
                    // today passes and one dated tomorrow fails.
                    erro = DataCompra.Date > DateTime.Now.Date ? "data futura inválida" : null;
                    break;
                case "AtivoImobilizadoFk":
                    // The parent asset is required only for components; for any other
                    // TipoMercadoria the link may stay null.
                    if(TipoMercadoria==TipoMercadoriaEnum.Componente)
                    erro = Validadores.Objeto(AtivoImobilizadoFk);
                    break;
                case "PlanoContasFk":
                    erro = Validadores.Objeto(PlanoContasFk);
                    break;
                case "Quantidade":
                    erro = Validadores.ValorMaiorQueZeroValido(Quantidade);
                    break;
                case "DescricaoUtilizacaoBem":
                    erro = Validadores.ValidaCampoStringTamanhoMinimo(DescricaoUtilizacaoBem);
                    break;
                case "VidaUtilEmMeses":
                    erro = Validadores.ValorMaiorQueZeroValido(VidaUtilEmMeses);
                    break;
                case "NumeroNfe":
                    erro = Validadores.ValorMaiorQueZeroValidoSemLimite(NumeroNfe);
                    break;
                case "SerieNfe":
                    erro = Validadores.ValorMaiorQueZeroValido(SerieNfe);
                    break;
                case "DataEmissaoNfe":
                    // Same date-only future check as DataCompra, applied to the invoice's emission
                    // date.
                    erro = DataEmissaoNfe.Date > DateTime.Now.Date ? "data futura inválida" : null;
                    break;
                case "ChaveNfe":
                    erro = Validadores.ValidaCampoStringVazio(ChaveNfe);

                    // The pattern runs only after the emptiness check returned no message. It
                    // requires exactly 44 digits, so a 43-digit key, or one with spaces or dots,
                    // gets "Chave NFe inválida".
                    if (erro == null) {
                        if (!Regex.IsMatch(ChaveNfe, "^[0-9]{44}$"))
                        erro = "Chave NFe inválida";
                    }
                    break;
                case "ValorProduto":
                    erro = Validadores.ValorMaiorQueZeroValido(ValorProduto);
                    break;
                // ValorIcms gets the same check as ValorProduto, whereas the three tax amounts
                // below go through ValorValido instead.
                case "ValorIcms":
                    erro = Validadores.ValorMaiorQueZeroValido(ValorIcms);
                    break;
                case "ValorIcmsSt":
                    erro = Validadores.ValorValido(ValorIcmsSt);
                    break;
                case "ValorIcmsFrete":
                    erro = Validadores.ValorValido(ValorIcmsFrete);
                    break;
                case "ValorDiferencialAliq":
                    erro = Validadores.ValorValido(ValorDiferencialAliq);
                    break;
                case "Cnpj":
                    erro = Validadores.Cnpj(Cnpj);
                    break;
                case "NomeEmpresa":
                    erro = Validadores.ValidaCampoStringVazio(NomeEmpresa);
                    break;
                case "Endereco":
                    erro = Validadores.ValidaCampoStringVazio(Endereco);
                    break;
                case "Uf":
                    break;
                case "CidadeFk":
                    erro = Validadores.Objeto(CidadeFk);
                    break;
                case "OrdemDoItemNaNota":
                    erro = Validadores.ValorMaiorQueZeroValido(OrdemDoItemNaNota);
                    break;
                default:
                    Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            // Every branch, including the ones that always pass, ends here, handing the possibly
            // null message over together with the property name.
            return MensagemErroFormatada(erro, propertyName);
        }
        #endregion
    }
}
