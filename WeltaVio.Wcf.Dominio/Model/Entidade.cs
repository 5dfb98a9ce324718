/*
 * Base data contract that gives derived models a serialized Id, Codigo, and inclusion and change
 * timestamps.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Wcf.Dominio.Model
{
    [DataContract]
    public class Entidade
    {
        /// <summary>
        /// Codigo copies Id only here, so both start at 0; later changes to Id leave Codigo as it
        /// was.
        /// </summary>
        public Entidade()
        {
            Id = 0;
            Codigo = Id;
            DataInclusao = DateTime.Now;
            DataAlteracao = DateTime.Now;
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Codigo { get; set; }

        [DataMember]
        public DateTime DataInclusao { get; set; }

        [DataMember]
        public DateTime DataAlteracao { get; set; }
    }
}
