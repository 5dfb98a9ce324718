/*
 * Holds one promotion row for browsing promotions, inheriting from EntidadeView, with the period,
 * discount value or percentage, promotional price and payment-type code next to company, product,
 * type, category and pharmacy data. Computed properties turn DataFim into an expiry status and
 * TipoPromocao into a label, and they build a caption from DescricaoProduto and Ean. Excluir and
 * Alterar raise ItemExcluido and ItemAlterado with this row as sender.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]
    [ClasseTabela("View para consulta de promoções")]
    public class ViewPromocoesSoftware : EntidadeView
    {
        private string _descricaoCompleta;
        public EventHandler ItemExcluido;
        public EventHandler ItemAlterado;

        /// <summary>
        /// Returns the fixed text "Promoção" for every instance, so anything showing the object
        /// through ToString sees the same label.
        /// </summary>
        public override string ToString()
        {
            return "Promoção";
        }

        [DataGridHeader("Id", 50)]
        [DisplayName("id_promocao")]
        public int IdPromocao { get; set; }

        /// <summary>
        /// Compares dates only, using the local clock, so a promotion ending today is still "Ativa"
        /// and turns "Expirou" from the next day on.
        /// </summary>
        public string StatusPromocao
        {
            get
            {
                if (this.DataFim.Date < DateTime.Now.Date)
                    return "Expirou";
                return "Ativa";
            }
        }

        public Boolean Vencida
        {
            get
            {
                return (this.DataFim.Date < DateTime.Now.Date);
            }
        }

        [DisplayName("data_inicio")]
        public DateTime DataInicio { get; set; }
        
        [DisplayName("data_fim")]
        public DateTime DataFim { get; set; }
       
        [DisplayName("valor_desconto")]
        public decimal ValorDesconto { get; set; }
       
        [DisplayName("porc_desconto")]
        public decimal PorcDesconto { get; set; }
        
        [DisplayName("valor_promocao")]
        public decimal ValorPromocao { get; set; }
        
        [DisplayName("tipo_promocao")]
        public int TipoPromocao { get; set; }

        public string TipoPromocaoString
        {
            get
            {
                switch ((TipoPromocaoEnum)TipoPromocao)
                {
                    case TipoPromocaoEnum.AVISTA:
                        return "à vista";
                    case TipoPromocaoEnum.CONVENIADO:
                        return "convênio";
                    case TipoPromocaoEnum.PRAZO:
                        return "prazo";
                    default:
                        return "todos";
                }
            }
        }

        [DisplayName("nome_empresa")]
        public string NomeEmpresa { get; set; }

        [DisplayName("id_produto")]
        public int IdProduto { get; set; }
        
        [DisplayName("id_tipo_produto")]
        public int IdTipoProduto { get; set; }

        [DisplayName("id_categoria")]
        public int IdCategoria { get; set; }

        [DisplayName("quantidade")]
        public int Quantidade { get; set; }

        [DisplayName("id_drogaria")]
        public int IdDrogaria { get; set; }

        [DisplayName("id_empresa")]
        public int IdEmpresa { get; set; }         

        [DisplayName("descricao_produto")]
        public string DescricaoProduto { get; set; }

        [DisplayName("ean")]
        public string Ean { get; set; }

        [DisplayName("nome_tipo_produto")]
        public string NomeTipoProduto { get; set; }

        [DisplayName("nome_categoria")]
        public string NomeCategoria { get; set; }

        [DisplayName("promo_cliente")]
        public Boolean PromoCliente { get; set; }               
                                              
        /// <summary>
        /// Each read rebuilds the text from DescricaoProduto and Ean and overwrites the backing
        /// field, so a set value never comes back. For example, "Produto A" and "789" give "Produto
        /// A - 789", while a null Ean leaves a trailing " - ".
        /// </summary>
        public string DescricaoCompleta
        {
            get
            {
                string descricaoCompleta = DescricaoProduto;
                descricaoCompleta += " - " + Ean;

                _descricaoCompleta = descricaoCompleta;
                return _descricaoCompleta;
            }
            set
            {
                _descricaoCompleta = value;
            }
        }
       
        public Boolean Marcado { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override it, and like Alterar it does nothing when no handler
        /// is attached.
        /// </summary>
        public virtual void Excluir()
        {
            if (ItemExcluido != null)
                ItemExcluido(this, new EventArgs());
        }

        public virtual void Alterar()
        {
            if (ItemAlterado != null)
                ItemAlterado(this, new EventArgs());
        }
    }
}
