/*
 * Row model for the fiscal invoice list. It holds the number, access key, value, supplier, items
 * and EANs, flags for SNGPC and XML, and the XML text itself. Two read-only properties turn the
 * int flags into display text. Five delegate fields let the screen attach email, options, delete,
 * edit and label actions, each raised by a matching method with the row as sender. Excluir,
 * Alterar and Etiquetas are virtual, so a subclass can replace them, including by not raising the
 * handler at all.
 */
namespace WeltaVio.Dominio.Views
{
    using System;
    using WeltaVio.Dominio.Util.Attributes;
    using System.ComponentModel;

    [DisplayName]
    [ClasseTabela("Notas fiscais do sistema")]
    public class ViewNotasFiscaisSoftware
    {
        /// <summary>
        /// Public delegate fields; assigning one replaces the previous handler, and a null field
        /// makes its method do nothing.
        /// </summary>
        public EventHandler ItemEmailEnviado;
        public EventHandler ItemOpcoes;
        public EventHandler ItemExcluido;
        public EventHandler ItemAlterado;
        public EventHandler HandlerEtiqueta;

        [DisplayName("id_nf")]
        public int IdNf { get; set; }

        [DisplayName("num_nf")]
        public int NumNf { get; set; }

        [DisplayName("chave_nfe")]
        public string ChaveNfe { get; set; }

        [DisplayName("natureza_operacao")]
        public string NaturezaOperacao { get; set; }

        [DisplayName("valor_nfe")]
        public decimal ValorNfe { get; set; }

        [DisplayName("data_emissao")]
        public DateTime DataEmissao { get; set; }

        [DisplayName("codigo_retorno")]
        public int CodigoRetorno { get; set; }

        [DisplayName("tipo_nf")]
        public int TipoNf { get; set; }

        [DisplayName("id_fornecedor")]
        public int IdFornecedor { get; set; }

        [DisplayName("nome_fornecedor")]
        public string NomeFornecedor { get; set; }

        [DisplayName("cnpj_fornecedor")]
        public string CnpjFornecedor { get; set; }

        [DisplayName("itens")]
        public string Itens { get; set; }

        [DisplayName("eans")]
        public string Eans { get; set; }

        [DisplayName("possui_sngpc")]
        public int PossuiSngpc { get; set; }

        /// <summary>
        /// Returns the fixed text only when the flag is exactly 1; 0, 2 or any other value gives an
        /// empty string.
        /// </summary>
        public string PossuiSngpcString
        {
            get { return PossuiSngpc == 1 ? "Dramerel" : ""; }
        }

        [DisplayName("possui_xml")]
        public int PossuiXml { get; set; }

        [DisplayName("descricao_destinatario")]
        public string DescricaoDestinatario { get; set; }

        [DisplayName("xml_nfe")]
        public string XmlNfe { get; set; }

        [DisplayName("is_entrada_devolucao")]
        public int IsEntradaDevolucao { get; set; }

        /// <summary>
        /// Applies the same rule as PossuiSngpcString to PossuiXml: fixed text for exactly 1, empty
        /// otherwise.
        /// </summary>
        public string PossuiXmlString
        {
            get { return PossuiXml == 1 ? "Dramerel" : ""; }
        }

        public void EnviarEmail()
        {
            if (ItemEmailEnviado != null)
                this.ItemEmailEnviado(this, new EventArgs());
        }

        /// <summary>
        /// A plain flag set by the caller; Opcoes does not check it before raising ItemOpcoes.
        /// </summary>
        public bool IsOpcoesButtonVisible { get; set; }

        public void Opcoes()
        {
            if (ItemOpcoes != null)
                this.ItemOpcoes(this, new EventArgs());
        }

        /// <summary>
        /// Virtual, so an override decides whether ItemExcluido is raised at all; the base version
        /// raises it only when it is non-null.
        /// </summary>
        public virtual void Excluir()
        {
            if (ItemExcluido != null)
                this.ItemExcluido(this, new EventArgs());
        }

        public virtual void Alterar()
        {
            if (ItemAlterado != null)
                this.ItemAlterado(this, new EventArgs());
        }

        public virtual void Etiquetas()
        {
            if (HandlerEtiqueta != null)
                this.HandlerEtiqueta(this, new EventArgs());
        }
    }
}
