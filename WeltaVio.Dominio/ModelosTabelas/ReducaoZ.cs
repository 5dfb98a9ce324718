/*
 * Plain serializable record with a user id, a model text, three counters, movement, emission dates
 * and times, daily gross sale, a sent flag, a file name and a list of TotalizadorParcial entries.
 * It has no validation or logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ReducaoZ))]
    [DataContract]
    public class ReducaoZ : Entidade
    {
        [DataMember]
        public int UsuarioId { get; set; }

        [DataMember]
        public string ModeloEcf { get; set; }

        [DataMember]
        public int ContadorReducaoZ { get; set; }

        [DataMember]
        public int ContadorOrdemOperacao { get; set; }

        [DataMember]
        public int ContadorReinicioOperacao { get; set; }

        [DataMember]
        public DateTime DataMovimentoAnterior { get; set; }

        [DataMember]
        public DateTime DataMovimento { get; set; }

        [DataMember]
        public DateTime DataEmissao { get; set; }

        [DataMember]
        public DateTime HoraEmissao { get; set; }

        [DataMember]
        public decimal VendaBrutaDiaria { get; set; }

        [DataMember]
        public decimal Gt { get; set; }

        [DataMember]
        public bool EnviadoAoFisco { get; set; }

        [DataMember]
        public string NomeArquivo { get; set; }

        /// <summary>
        /// Not initialized, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public IList<TotalizadorParcial> Totalizadores { get; set; }
    }
}
