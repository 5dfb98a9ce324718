/*
 * Records one outgoing movement of a product on a CupomFiscal, with lot, prescription, customer,
 * patient and prescriber details plus quantities. Finalizado and Pendente are separate flags that
 * the class does not tie together, and no range is kept on any field here.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(MovimentacaoSaidaSngpc))]
    [DataContract]
    public class MovimentacaoSaidaSngpc : Entidade
    {
        /// <summary>
        /// Status de venda finalizada
        /// </summary>
        [DataMember]
        public bool Finalizado { get; set; }

        /// <summary>
        /// Status de Pendência da venda
        /// </summary>
        [DataMember]
        public bool Pendente { get; set; }

        /// <summary>
        /// Holds whole CupomFiscal and Produto objects, so serializing this entity also serializes
        /// them.
        /// </summary>
        [DataMember]
        public CupomFiscal CupomFiscalFk { get; set; }

        [DataMember]
        public Produto ProdutoFk { get; set; }

        [DataMember]
        public string Lote { get; set; }


        #region Parte de Medicamento Controlado - Receita - Paciente

        /// <summary>
        /// Coded values such as TipoReceita, UsoTipo, TipoDocumentoCliente, UnidadeIdadePaciente
        /// and SexoPaciente are plain ints; an unset one reads as 0.
        /// </summary>
        [DataMember]
        public int TipoReceita { get; set; }

        [DataMember]
        public string NumeroReceita { get; set; }

        [DataMember]
        public int UsoTipo { get; set; }

        /// <summary>
        /// DataReceita and DataVenda are non-nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime DataReceita { get; set; }

        [DataMember]
        public string NomeCliente { get; set; }

        [DataMember]
        public int TipoDocumentoCliente { get; set; }

        [DataMember]
        public string NumeroDocumentoCliente { get; set; }

        [DataMember]
        public string OrgaoExpedidorCliente { get; set; }

        [DataMember]
        public string UfDocumentoCliente { get; set; }

        [DataMember]
        public string NomePaciente { get; set; }

        [DataMember]
        public int IdadePaciente { get; set; }

        [DataMember]
        public int UnidadeIdadePaciente { get; set; }

        [DataMember]
        public int SexoPaciente { get; set; }

        [DataMember]
        public string NomeMedico { get; set; }

        [DataMember]
        public string ConselhoMedico { get; set; }

        [DataMember]
        public int NumeroRegistroMedico { get; set; }

        [DataMember]
        public string UfMedico { get; set; }

        /// <summary>
        /// Prescribed and sold quantities are separate ints; nothing here requires QuantidadeVenda
        /// to stay within QuantidadePrescrita.
        /// </summary>
        [DataMember]
        public int QuantidadePrescrita { get; set; }

        [DataMember]
        public int QuantidadeVenda { get; set; }

        [DataMember]
        public DateTime DataVenda { get; set; }

        #endregion
    }
}
