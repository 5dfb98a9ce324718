/*
 * Data-contract entity that pairs a Produto with a Pbm and carries its reference, unit and
 * per-unit values, quantity, unit of measure and flags, plus a grid total and a correction
 * callback.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ItemFp))]
    [DataContract]
    public class ItemFp : Entidade
    {
        [DataMember]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public Pbm PbmFk { get; set; }

        [DataMember]
        public decimal ValorAbc { get; set; }

        [DataMember]
        public decimal ValorRefMs { get; set; }

        [DataMember]
        public decimal ValorRefMsPorUnidade { get; set; }

        [DataMember]
        public decimal ValorMs { get; set; }

        [DataMember]
        public decimal ValorMsPorUnidade { get; set; }

        [DataMember]
        public int Quantidade { get; set; }

        [DataMember]
        public UnidadeMedidaEnum UnidadeMedida { get; set; }

        [DataMember]
        public string DiasReceita { get; set; }

        [DataMember]
        public bool Gratuito { get; set; }

        [DataMember]
        public ClasseEnum Classe { get; set; }

        [DataMember] 
        public bool Marcado { get; set; }


        /// <summary>
        /// Not a DataMember, so it is not serialized and reads 0 after deserialization until a
        /// caller sets it.
        /// </summary>
        public int QuantidadeGrid { get; set; }

        /// <summary>
        /// Recomputed on every read from the total ValorRefMs rather than ValorRefMsPorUnidade: for
        /// example, 12.50 × 3 gives 37.50.
        /// </summary>
        public decimal ValorRefMsTotalGrid
        {
            get
            {
                return ValorRefMs*QuantidadeGrid;
            }
        }

        #region Método Corrigir

        public EventHandler HandlerCorrigir;
        
        /// <summary>
        /// Only raises HandlerCorrigir with this item as sender. Nothing happens when no handler is
        /// assigned.
        /// </summary>
        public void Corrigir()
        {
            if (HandlerCorrigir != null) HandlerCorrigir.Invoke(this, new EventArgs());
        }

        #endregion
    }
}
