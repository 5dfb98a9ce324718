/*
 * Models a cash session: who opened and closed it, when, the opening and closing amounts per
 * payment kind, the amounts the operator entered and the owning DrogariaId. A new instance starts
 * open, stamped with the local time, with zeroed amounts and PendenteAbertura set. Printing is
 * delegated through the ItemImpressao delegate, which Impressao raises. Validation follows the
 * IDataErrorInfo path used by the other entities: per-property Validadores checks, some properties
 * exempt, and an unexpected-name assertion gated by the ShowDataError setting.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(Caixa))]
    [ClasseTabela("Caixas")]
    public class Caixa : Entidade, IDataErrorInfo
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so these defaults
        /// apply only to instances created in code. Properties not set here, such as
        /// ValorRetiradoDinheiro, the Pos and Pix totals and DataHoraFechamento, keep the CLR
        /// defaults of 0 and DateTime.MinValue.
        /// </summary>
        public Caixa()
        {
            StatusCaixa =  StatusCaixaEnum.ABERTO;
            DataHoraAbertura = DateTime.Now;
            ValorInicialDinheiro = 0;
            ValorFinalDinheiro = 0;
            ValorInicialCheque = 0;
            ValorFinalCheque = 0;
            ValorFinalCartaoCredito = 0;
            ValorFinalCartaoDebito = 0;
            PendenteAbertura = true;
        }

        /// <summary>
        /// ItemImpressao is a plain public delegate field, not an event, so outside code can assign
        /// it with = or invoke it directly. Impressao also raises it.
        /// </summary>
        public EventHandler ItemImpressao;

        public override string ToString()
        {
            return "Caixa";
        }

        #region Propriedades
        [DataGridHeader("Status", 50)]
        [DataMember]
        [Validavel]
        public StatusCaixaEnum StatusCaixa
        {
            get;
            set;
        }

        [DataGridHeader("Nome do Caixa", 200)]
        [DataMember]
        [Validavel]
        public String NomeCaixa
        {
            get;
            set;
        }

        [DataGridHeader("Data/Hora da abertura", 200)]
        [DataMember]
        public DateTime DataHoraAbertura
        {
            get;
            set;
        }

        [DataMember]
        public DateTime DataHoraFechamento
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal ValorInicialDinheiro
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal ValorFinalDinheiro
        {
            get;
            set;
        }

        [DataMember]
        public decimal ValorRetiradoDinheiro
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal ValorInicialCheque
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal ValorFinalCheque
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal ValorFinalCartaoCredito { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorFinalCartaoDebito { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorFinalPos { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorFinalPosCredito { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorFinalPosDebito { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorFinalPix { get; set; }

        [DataMember]
        [Validavel]
        public decimal ValorRetiradoTrocoEntrega { get; set; }

        /// <summary>
        /// [JsonIgnore] drops both employee references from Newtonsoft JSON output, while
        /// [DataMember] keeps them for data-contract serialization. NomeFuncionarioFechamento still
        /// exposes the closing employee's name.
        /// </summary>
        [DataMember]
        [Validavel]
        [JsonIgnore]
        public Funcionario FuncionarioAberturaFk
        {
            get;
            set;
        }

        
        [DataMember]
        [JsonIgnore]
        public Funcionario FuncionarioFechamentoFk
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal FundoDeCaixaInformado
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal SaldoInformadoDinheiro
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal SaldoInformadoPos
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public decimal SaldoInformadoPix
        {
            get;
            set;
        }

        [DataMember]
        [Validavel]
        public int DrogariaId 
        { 
            get; 
            set;
        }

        [DataMember]
        public bool PendenteAbertura {  get; set; }

        #region Propriedade somente leitura
        /// <summary>
        /// Computed from FuncionarioFechamentoFk: the employee's Nome, or an empty string when no
        /// closing employee is set. The empty private setter gives the data-contract serializer the
        /// set accessor it needs for a [DataMember] property. Anything written through it is
        /// discarded.
        /// </summary>
        [DataMember]
        public String NomeFuncionarioFechamento 
        {
            get
            {
                if (FuncionarioFechamentoFk != null)
                    return FuncionarioFechamentoFk.Nome;
                else
                    return "";

            }
            private set { }
        }

        #endregion
        #endregion

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it passes this instance as sender
        /// along with a new EventArgs. Being virtual, a derived type can replace this behaviour.
        /// </summary>
        public virtual void Impressao()
        {
            if (ItemImpressao != null)
                ItemImpressao(this, new EventArgs());
        }

        #region Metodos
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// The switch maps each property name to at most one check. The resulting text, null when
        /// nothing applies, is combined with the name by MensagemErroFormatada.
        /// </summary>
        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                // These five names, including ValorFp, which is not declared in Caixa, are listed
                // only so they skip the default branch; they always yield no error.
                case "ValorFp":
                case "FundoDeCaixaInformado":
                case "SaldoInformadoDinheiro":
                case "SaldoInformadoPos":
                case "SaldoInformadoPix":
                    break;
                case "StatusCaixa":
                    // The enum is turned into its name, or its number for an undefined value,
                    // before the string check, so StatusCaixa is validated as text.
                    error = Validadores.ValidaCampoStringVazio(StatusCaixa.ToString());
                    break;
                case "NomeCaixa":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomeCaixa);
                    break;
                case "ValorInicialDinheiro":
                    error = Validadores.ValorValido(ValorInicialDinheiro);
                    break;
                case "ValorFinalDinheiro":
                    error = Validadores.ValorValido(ValorFinalDinheiro);
                    break;
                case "ValorInicialCheque":
                    error = Validadores.ValorValido(ValorInicialCheque);
                    break;
                case "ValorFinalCheque":
                    error = Validadores.ValorValido(ValorFinalCheque);
                    break;
                case "ValorFinalPos":
                    error = Validadores.ValorValido(ValorFinalPos);
                    break;
                case "ValorFinalPosCredito":
                    error = Validadores.ValorValido(ValorFinalPosCredito);
                    break;
                case "ValorFinalPosDebito":
                    error = Validadores.ValorValido(ValorFinalPosDebito);
                    break;
                case "ValorFinalPix":
                    error = Validadores.ValorValido(ValorFinalPix);
                    break;
                case "ValorFinalCartaoCredito":
                    error = Validadores.ValorValido(ValorFinalCartaoCredito);
                    break;
                case "ValorFinalCartaoDebito":
                    error = Validadores.ValorValido(ValorFinalCartaoDebito);
                    break;
                case "ValorRetiradoTrocoEntrega":
                    error = Validadores.ValorValido(ValorRetiradoTrocoEntrega);
                    break;
                case "FuncionarioAberturaFk":
                    error = Validadores.Objeto(FuncionarioAberturaFk);
                    break;
                // DrogariaId is an int, boxed here to fit Validadores.Objeto.
                case "DrogariaId":
                    error = Validadores.Objeto(DrogariaId);
                    break;
                default:
                    // Unlisted properties, such as DataHoraAbertura, FuncionarioFechamentoFk and
                    // PendenteAbertura, end here with no error. The assertion fires only when
                    // GetValor returns exactly "true" (case-sensitive), and only in DEBUG builds,
                    // although the GetValor call itself runs in every build.
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }
        #endregion
    }
}
