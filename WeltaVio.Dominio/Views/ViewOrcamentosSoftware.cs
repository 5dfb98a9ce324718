/*
 * Row type for a sales quote as listed in a grid. Stored totals, sale type, customer data and
 * cancellation data are mapped from columns through DisplayName, and grid-only properties are
 * derived from them. The two EventHandler fields let the owning screen react to print and delete
 * actions on a row. Imprimir and Excluir raise them with the row as sender and empty EventArgs.
 */
using System;
using System.ComponentModel;
using WeltaVio.Dominio.Util;

namespace WeltaVio.Dominio.Views
{
    [DisplayName]

    public class ViewOrcamentosSoftware : EntidadeView
    {
        /// <summary>
        /// These are plain public delegate fields rather than events, so any code holding the row
        /// can replace or clear the subscriber list by assignment.
        /// </summary>
        public EventHandler HandlerImprimir;
        public EventHandler ItemExcluido;

        [DisplayName("id_orcamento")]
        public int IdOrcamento { get; set; }

        [DisplayName("valor_produtos")]
        public decimal ValorProdutos { get; set; }

        [DisplayName("desconto")]
        public decimal Desconto { get; set; }

        [DisplayName("acrescimo")]
        public decimal Acrescimo { get; set; }

        [DisplayName("convenio")]
        public decimal Convenio { get; set; }

        [DisplayName("valor_venda")]
        public decimal ValorVenda { get; set; }

        [DisplayName("tipo_venda")]
        public int TipoVenda { get; set; }

        [DisplayName("nome_cliente")]
        public string NomeCliente { get; set; }

        [DisplayName("cnpj_cpf")]
        public string CnpjCpf { get; set; }

        [DisplayName("id_funcionario")]
        public int IdFuncionario { get; set; }

        [DisplayName("data_inclusao")]
        public DateTime DataInclusao { get; set; }

        [DisplayName("id_cliente")]
        public int IdCliente { get; set; }

        [DisplayName("descricao_itens")]
        public string DescricaoItens { get; set; }

        [DisplayName("descricao_quantidades")]
        public string DescricaoQuantidades { get; set; }

        [DisplayName("cancelado")]
        public int Cancelado { get; set; }

        [DisplayName("historico")]
        public string Historico { get; set; }

        [DisplayName("funcionarioCancelamento_id_fk")]
        public int FuncionarioCancelamentoId { get; set; }

        [DisplayName("nome_funcionario_cancelamento")]
        public string NomeFuncionarioCancelamento { get; set; }

        [DisplayName("nome_vendedor")]
        public string NomeVendedor { get; set; }

        /// <summary>
        /// Only 1 gives "convênio", and only 2 and 6 give "a prazo". Every other value, listed or
        /// not and including negatives, falls to "à vista".
        /// </summary>
        public string TipoVendaGrid
        {
          get
          {
              switch (TipoVenda)
              {
                  case 0:
                      return "à vista";
                  case 1:
                      return "convênio";
                  case 2:
                      return "a prazo";
                  case 3:
                      return "à vista";
                  case 4:
                      return "à vista";
                  case 5:
                      return "à vista";
                  case 6:
                      return "a prazo";
                  case 7:
                      return "à vista";
                    case 8:
                        return "à vista";
                  default:
                      return "à vista";
              }
          }
        }

        /// <summary>
        /// Does nothing when no handler is attached; otherwise it invokes HandlerImprimir with this
        /// row as sender.
        /// </summary>
        public void Imprimir()
        {
            if (HandlerImprimir != null)
                HandlerImprimir(this, new EventArgs());
        }

        public string ButtonVisibility { get; set; }

        /// <summary>
        /// Follows the same pattern as Imprimir, for ItemExcluido: it does nothing without
        /// subscribers.
        /// </summary>
        public void Excluir()
        {
            if (ItemExcluido != null)
                ItemExcluido(this, new EventArgs());
        }

        private string _nomeClienteGrid;
        /// <summary>
        /// The getter recomputes the name from NomeCliente through the ToTitleCase extension on
        /// every read.
        /// </summary>
        public string NomeClienteGrid
        {
            get
            {
                return NomeCliente.ToTitleCase();
            }
            set { _nomeClienteGrid = value; }
        }
    }
}
