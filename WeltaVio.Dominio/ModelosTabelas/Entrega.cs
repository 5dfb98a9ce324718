using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{
     /// <summary>
     /// A delivery produced by a sale. CupomFiscalFk and FuncionarioFk are both required by
     /// validation.
     /// </summary>
     [KnownType(typeof(Entrega))]
     [DataContract]
     [ClasseTabela("Entregas")]
    public class Entrega : Entidade, IDataErrorInfo
    {
        public override string ToString()
        {
            return "Entrega";
        }

        /// <summary>
        /// Usado para exibir uma string correspondente em "português" dos enums
        /// </summary>
        public string StatusEntregaDisplay
        {
            get
            {
                // Any status outside the listed values displays as empty text.
                switch (StatusEntrega)
                {
                    case StatusEntregaEnum.AEntregar:
                        return "À entregar";
                    case StatusEntregaEnum.Atrasado:
                        return "Atrasado";
                    case StatusEntregaEnum.Cancelado:
                        return "Cancelado";
                    case StatusEntregaEnum.Entregue:
                        return "Entregue";
                    case StatusEntregaEnum.SaiuParaEntrega:
                        return "Saiu para entrega";
                    default:
                        return "";
                }
            }

        }

        /// <summary>
        /// Usado pra ordenar a exibição dos status de entrega
        /// </summary>
        public string OrdenacaoStatus
        {
            get
            {
                // Sorting descending on these letters gives Atrasado, SaiuParaEntrega, AEntregar,
                // Entregue, Cancelado. An unknown status gets "" and sorts before "A".
                switch (StatusEntrega)
                {
                    case StatusEntregaEnum.Atrasado:
                        return "E";
                    case StatusEntregaEnum.SaiuParaEntrega:
                        return "D";
                    case StatusEntregaEnum.AEntregar:
                        return "C";
                    case StatusEntregaEnum.Entregue:
                        return "B";
                    case StatusEntregaEnum.Cancelado:
                        return "A";
                    default:
                        return "";
                }
            }
        }


        /// <summary>
        /// This is not a DataMember, so it is never serialized and must be set on the side that
        /// displays it.
        /// </summary>
        public string StatusImgSource { get; set; }

        /// <summary>
        /// Data do recebimento da entrega.
        /// </summary>
        [DataGridHeader("Data da Venda", 70)]
        [DataMember]
        [FiltroBusca(3)]
        public DateTime DataVenda { get; set; }

        /// <summary>
        /// Data que o entregados saiu para entregar.
        /// </summary>
        [DataMember]
        public DateTime DataSaida { get; set; }

        /// <summary>
        /// Data da efetiva entrega.
        /// </summary>
        [DataMember]
        public DateTime DataEntrega { get; set; }

        /// <summary>
        /// Total a ser recebido pela entrega.
        /// </summary>
        [DataMember]
        [Validavel]
        public decimal ValorTotal { get; set; }

        [DataMember]
        public decimal ValorPos { get; set; }

        /// <summary>
        /// Troco retornado ao cliente.
        /// </summary>
        [DataMember]
        [Validavel]
        public decimal ValorTroco { get; set; }

        /// <summary>
        /// Taxa de entrega cobrada do cliente.
        /// </summary>
        [DataMember]
        [Validavel]
        public decimal TaxaEntrega { get; set; }

        /// <summary>
        /// Endereco da entrega.
        /// </summary>
        [DataGridHeader("Endereço", 200)]
        [DataMember]
        [Validavel]
        [FiltroBusca(2)]
        public string EnderecoEntrega { get; set; }

        /// <summary>
        /// Cep da entrega.
        /// </summary>
        [DataMember]
        public string Cep { get; set; } 

        /// <summary>
        /// Telefone de contato do cliente para a entrega.
        /// </summary>
        [DataMember]
        [Validavel]
        public string Telefone { get; set; }

        /// <summary>
        /// Nome do cliente para contato na entrega.
        /// </summary>
        [DataGridHeader("Contato", 70)]
        [DataMember]
        [Validavel]
        [FiltroBusca(1)]
        public string Contato { get; set; }

        /// <summary>
        /// Observacoes da entrega.
        /// </summary>
        [DataMember]
        public string Observacao { get; set; }

        /// <summary>
        /// Funcionario responsável pela entrega.
        /// </summary>
        [DataMember]
        [Validavel]
        public Funcionario FuncionarioFk { get; set; }

        /// <summary>
        /// Cupom fiscal da venda que gerou essa entrega.
        /// </summary>
        [DataMember]
        [Validavel]
        public CupomFiscal CupomFiscalFk { get; set; }

        /// <summary>
        /// Status da entrega, à entregar, saiu para entrega, atrasada, entregue e cancelado.
        /// </summary>
        [DataMember]
        public StatusEntregaEnum StatusEntrega { get; set; }

        /// <summary>
        /// Indica se esta entrega ainda está ativa.
        /// </summary>
        [DataMember]
        public bool Ativa { get; set; }

        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="columnName"> Nome da propriedade que queremos checar a validação </param> 
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        /// <summary>
        /// Funcionalidade de IDataErrorInfo não utilizada
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Checa se existe erro de validação em uma determinada propriedade e retorna tal erro, se existir
        /// </summary>
        /// <param name="propertyName"> Nome da propriedade que queremos checar a validação </param> 
        public override string GetValidationError(string propertyName)
        {
            string error = null;
            switch (propertyName)
            {
                case "ValorTotal":
                    // ValorTotal, ValorTroco and TaxaEntrega all share the same ValorValido rule.
                    error = Validadores.ValorValido(ValorTotal);
                    break;

                case "ValorTroco":
                    error = Validadores.ValorValido(ValorTroco);
                    break;

                case "TaxaEntrega":
                    error = Validadores.ValorValido(TaxaEntrega);
                    break;

                case "EnderecoEntrega":
                    // The minimum length is checked first. The 150-character maximum runs only if
                    // the minimum passes.
                    error = Validadores.ValidaCampoStringTamanhoMinimo(EnderecoEntrega);
                    if (error == null)
                        error = Validadores.ValidaCampoStringTamanhoMaximo(EnderecoEntrega, 150);
                    break;

                // TrocoPara, BairroFk, Ativa and Cep are listed with no rule. This keeps them out
                // of the default branch and its debug assertion.
                case "TrocoPara":
                    break;

                case "Telefone":
                    // Null is checked before Split, which would otherwise throw.
                    if (this.Telefone == null)
                    {
                        error = "Preencha o telefone";
                        break;
                    }
                    // Several numbers may be separated by '/'. For example,
                    // "11999990000/1133334444" yields two numbers, and each must pass Celular.
                    // Parts are not trimmed, so "a / b" passes "a " and " b". An empty string
                    // yields one empty part.
                    string[] telefones = this.Telefone.Split('/');
                    for (int i = 0; i < telefones.Length; i++)
                    {
                        string tel = telefones[i];
                        error = Validadores.Celular(tel);
                        // The first invalid number stops the loop, and its message is the one
                        // returned.
                        if (error != null) break;
                    }
                    break;

                case "BairroFk":
                    break;

                case "Contato":
                    // Only a minimum length applies to Contato. There is no maximum.
                    error = Validadores.ValidaCampoStringTamanhoMinimo(Contato);
                    break;

                case "FuncionarioFk":
                    error = Validadores.Objeto(FuncionarioFk);
                    break;

                case "CupomFiscalFk":
                    error = Validadores.Objeto(CupomFiscalFk);
                    break;

                case "Ativa":
                    break;

                case "Cep":
                    break;

                default:
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        System.Diagnostics.Debug.Fail("Unexpected property being validated on Model: " + propertyName);
                    break;
            }
            return base.MensagemErroFormatada(error, propertyName);
        }
    }
}
