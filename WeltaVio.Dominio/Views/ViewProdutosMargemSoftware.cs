/*
 * Editable grid row for adjusting a product's sale margin, with prices, type, category, tax codes
 * and relation ids mapped to columns by DisplayName; unlike the other views, it does not derive
 * from EntidadeView. The Ncm, Cfop and CstMonofasicoGrid setters each raise their own handler at
 * most once, guarded by a public Mudou* flag, which tells the subscriber about the first change to
 * that field. Alterar raises ItemAlterado only when it is called.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("Produtos para correção de margem de venda")]
    public class ViewProdutosMargemSoftware
    {
        /// <summary>
        /// The handlers and flags are public, and setting a flag back to false re-arms its one-time
        /// notification. A handler that is attached before the row is filled fires on the first
        /// assignment that fills it.
        /// </summary>
        public EventHandler HandlerMudouNcm;
        public bool MudouNcm = false;

        public EventHandler HandlerMudouCfop;
        public bool MudouCfop = false;

        public EventHandler HandlerMudouCstMono;
        public bool MudouCstMono = false;
        [DisplayName("id_produto")]
        public int IdProduto { get; set; }

        [DisplayName("descricao_completa")]
        public string DescricaoCompleta { get; set; }

        [DisplayName("codigo_barra")]
        public string CodigoBarra { get; set; }

        [DisplayName("codigo_barra_secundario")]
        public string CodigoBarraSecundario { get; set; }

        [DisplayName("codigo_barra_terciario")]
        public string CodigoBarraTerciario { get; set; }

        [DisplayName("preco_fabrica")]
        public decimal PrecoFabrica { get; set; }

        [DisplayName("percentual_venda")]
        public decimal PercentualVenda { get; set; }

        [DisplayName("preco_venda")]
        public decimal PrecoVenda { get; set; }

        [DisplayName("preco_unitario")]
        public decimal PrecoUnitario { get; set; }

        [DisplayName("id_tipo")]
        public int IdTipo { get; set; }

        [DisplayName("id_categoria")]
        public int IdCategoria { get; set; }

        [DisplayName("nome_tipo")]
        public string NomeTipo { get; set; }

        [DisplayName("nome_categoria")]
        public string NomeCategoria { get; set; }

        [DisplayName("laboratorio")]
        public string Laboratorio { get; set; }

        [DisplayName("quantidade_por_caixa")]
        public int QuantidadePorCaixa { get; set; }

        [DisplayName("estoque_minimo")]
        public int EstoqueMinimo { get; set; }

        [DisplayName("produto_com_relacoes_id")]
        public int ProdutoComRelacoesId { get; set; }

        [DisplayName("produto_com_relacoes_venda_id")]
        public int ProdutoComRelacoesVendaId { get; set; }

        private string _ncm;
        [DisplayName("ncm")]
        public string Ncm
        {
            get
            {
                return _ncm;
            }
            set
            {
                // Fires before the new value is stored, so a handler reading Ncm still sees the
                // old value. It fires even when the new value equals the old one.
                if (HandlerMudouNcm != null && MudouNcm == false)
                {
                    HandlerMudouNcm(this, new EventArgs());
                    MudouNcm = true;
                }

                _ncm = value;
            }
        }

        private int _cfop;
        [DisplayName("cfop")]
        public int Cfop
        {
            get
            {
                return _cfop;
            }
            set
            {
                // Same once-only rule as Ncm, and the handler is also raised before _cfop changes.
                if (HandlerMudouCfop != null && MudouCfop == false)
                {
                    HandlerMudouCfop(this, new EventArgs());
                    MudouCfop = true;
                }

                _cfop = value;
            }
        }

        /// <summary>
        /// Setting this property directly raises no handler; only the CstMonofasicoGrid setter
        /// does.
        /// </summary>
        [DisplayName("cst_monofasico")]
        public int CstMonofasico { get; set; }

        public bool CstMonofasicoGrid
        {
            get
            {
                return CstMonofasico == 1;
            }
            set
            {
                // Maps true to 1 and false to 0, and any stored value other than 1 reads back as
                // false. Unlike Ncm and Cfop, the value is stored before the handler runs, so the
                // handler sees the new value.
                CstMonofasico = value ? 1 : 0;

                if (HandlerMudouCstMono != null && MudouCstMono == false)
                {
                    HandlerMudouCstMono(this, new EventArgs());
                    MudouCstMono = true;
                }

            }
        }

        public EventHandler ItemAlterado;

        /// <summary>
        /// Raises ItemAlterado with this row as sender when a handler is attached. None of the
        /// setters above call it.
        /// </summary>
        public void Alterar()
        {
            if (ItemAlterado != null)
                ItemAlterado(this, new EventArgs());
        }

        /// <summary>
        /// These three properties carry no DisplayName column name, unlike the properties above.
        /// </summary>
        public bool Marcado { get; set; }
        public string IconSource { get; set; }
        public string TipoRelacao { get; set; }
    }
}
