/*
 * Carries an electronic invoice (NF-e) record. It holds identification fields, tax and total
 * amounts, and links to CFOP, supplier and employee. It also keeps the return code, message,
 * protocol and XML texts. StatusImageSource turns CodigoRetorno into the icon the interface shows.
 * EnviarEmail and Opcoes raise events so the screen holding the note can react. Only members
 * marked DataMember travel through the data contract; the icon path, the button flag and the
 * events stay local.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.ModelosTabelas;
using WeltaVio.Dominio.Util.Attributes;


namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NotaFiscal))]
    [DataContract]
    [ClasseTabelaAttribute("Importação de NF-e")]
    public class NotaFiscal : Entidade
    {
        /// <summary>
        /// Sets DataEntradaSaida to a fixed early date instead of the DateTime default. Like any
        /// constructor code, this is skipped when DataContractSerializer builds the object.
        /// </summary>
        public NotaFiscal()
        {
            DataEntradaSaida = new DateTime(2001, 1, 1);
        }

        [DataMember]
        public string LoteNf { get; set; }

        [DataMember]
        public string CodNf { get; set; }

        [DataMember]
        public string NaturezaOperacao { get; set; }

        [DataMember]
        public int IndicadorFormaPagamento { get; set; }

        [DataMember]
        public int ModeloNfe { get; set; }

        [DataMember]
        public int Serie { get; set; }

        /// <summary>
        /// The number is kept both as an int and as text in NumNfString; nothing here keeps the two
        /// in step.
        /// </summary>
        [DataMember]
        public int NumNf { get; set; }

        [DataMember]
        public string NumNfString { get; set; }

        [DataMember]
        public DateTime DataEmissao { get; set; }

        [DataMember]
        public DateTime DataEntradaSaida { get; set; }

        [DataMember]
        public int TipoNf { get; set; }

        [DataMember]
        public int IndicadorLocal { get; set; }

        [DataMember]
        public int FormatoImpressaoDanfe { get; set; }

        [DataMember]
        public int FormaEmissao { get; set; }

        [DataMember]
        public string ChaveNfe { get; set; }

        [DataMember]
        public int DvChaveNfe { get; set; }

        [DataMember]
        public int Ambiente { get; set; }

        [DataMember]
        public int FinalidadeNfe { get; set; }

        [DataMember]
        public string VersaoSoftware { get; set; }

        [DataMember]
        public int Cnae { get; set; }

        [DataMember]
        public string IeSt { get; set; }

        [DataMember]
        public int CodigoRegimeTributario { get; set; }

        [DataMember]
        public string NumeroFatura { get; set; }

        [DataMember]
        public decimal ValorBcIcms { get; set; }
        
        [DataMember]
        public decimal ValorIcms { get; set; }

        [DataMember]
        public decimal ValorIcmsDesonerado { get; set; }

        [DataMember]
        public decimal ValorBcIcmsSt { get; set; }

        [DataMember]
        public decimal ValorIcmsSt { get; set; }

        [DataMember]
        public decimal ValorFrete { get; set; }

        [DataMember]
        public decimal ValorSeguro { get; set; }

        [DataMember]
        public decimal ValorOutrasDespesasAcessorias { get; set; }

        [DataMember]
        public decimal ValorIpi { get; set; }

        [DataMember]
        public decimal ValorII { get; set; }

        [DataMember]
        public decimal ValorPis { get; set; }

        [DataMember]
        public decimal ValorCofins { get; set; }

        [DataMember]
        public decimal ValorTotalProdutos { get; set; }

        [DataMember]
        public decimal ValorDescontos { get; set; }

        [DataMember]
        public decimal ValorNfe { get; set; }

        [DataMember]
        public Cfop CfopFk { get; set; }

        [DataMember]
        public Fornecedor FornecedorFk { get; set; }

        [DataMember]
        public Funcionario FuncionarioFk { get; set; }

        /// <summary>
        /// DrogariaId is a plain id, unlike the CFOP, supplier and employee, which are held as full
        /// objects.
        /// </summary>
        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public string MensagemRetorno { get; set; }

        /// <summary>
        /// CodigoRetorno drives StatusImageSource below; a note never sent keeps the int default of
        /// 0.
        /// </summary>
        [DataMember]
        public int CodigoRetorno { get; set; }

        [DataMember]
        public string NumeroProtocolo { get; set; }

        /// <summary>
        /// This is nullable, so a batch with no receipt yet has no date at all instead of a default
        /// one.
        /// </summary>
        [DataMember]
        public DateTime? DataRecebimentoLote { get; set; }
        
        /// <summary>
        /// XmlNfe and XmlCancNfe hold whole XML documents as strings.
        /// </summary>
        [DataMember]
        public string XmlNfe { get; set; }

        [DataMember]
        public string XmlCancNfe { get; set; }

        [DataMember]
        public string InfoAdicionais { get; set; }

        [DataMember]
        public int UltimoNumeroCarta { get; set; }

        [DataMember]
        public string DescricaoDestinatario { get; set; }

        [DataMember]
        public bool IsEntradaDevolucao { get; set; }

        /// <summary>
        /// Computed on every read and not serialized. Each listed code picks an image resource
        /// inside the WeltaVio.Sistema assembly. Code 217, code 0 and every other unlisted code
        /// fall through to the rejected icon, so a note that was never sent also shows as rejected.
        /// </summary>
        public string StatusImageSource
        {
            get
            {
                switch (CodigoRetorno)
                {
                    // Situação: OffLine devido a problemas na conexão com internet
                    case -1:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-offline.png";

                    // Situação: Em Processamento
                    case 103:
                    case 105:
                    case 135:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-em-processamento.png";

                    // Situação: Nota Corrigida, já pode ser Enviada para a SEFAZ...
                    case 104:
                    case 128:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-processada.png";

                    // Situação: Nota Cancelada pelo Emitente...
                    case 101:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-cancelada.png";

                    // Situação: NF-e Recebida e Autorizada pela SEFAZ...
                    case 100:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-autorizada.png";

                    // Situação: NF-e Rejeitada
                    case 217:
                    default:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-rejeitada.png";
                }
            }
        }

        public event EventHandler ItemEmailEnviado;

        /// <summary>
        /// Raises ItemEmailEnviado; no mail is sent here, and with no subscribers nothing happens.
        /// </summary>
        public void EnviarEmail()
        {
            if (ItemEmailEnviado != null)
                ItemEmailEnviado(this, new EventArgs());
        }

        /// <summary>
        /// Not a DataMember, so a visibility value set on one side is not carried over the
        /// contract.
        /// </summary>
        public bool IsOpcoesButtonVisible
        {
            get;
            set;
        }

        public event EventHandler ItemOpcoes;

        /// <summary>
        /// Raises ItemOpcoes; the subscriber decides what the options do.
        /// </summary>
        public void Opcoes()
        {
            if (ItemOpcoes != null)
                ItemOpcoes(this, new EventArgs());
        }
    }
}
