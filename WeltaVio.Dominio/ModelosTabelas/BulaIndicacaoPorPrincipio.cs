/*
 * Holds one titled text entry per active ingredient, with an integer Ordem. Texto and Titulo
 * appear in grid columns and are searchable. IDataErrorInfo is implemented but reports nothing:
 * every column yields null and Error is never assigned here.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(BulaIndicacaoPorPrincipio))]
    [ClasseTabela("BulaIndicacaoPorPrincipio")]
    public class BulaIndicacaoPorPrincipio : Entidade, IDataErrorInfo
    {
        [DataGridHeader("Princípio ativo", 200)]
        public String NomePrincipioAtivo
        {
            get;
            set;
        }

        /// <summary>
        /// Ordem carries no attributes at all, unlike the three text properties around it.
        /// </summary>
        public int Ordem
        {
            get;
            set;
        }

        [DataGridHeader("Pergunta", 200)] [FiltroBusca(2)]
        public String Titulo
        {
            get;
            set;
        }
        
        [DataGridHeader("Descrição", 500)] [FiltroBusca(1)]
        public String Texto
        {
            get;
            set;
        }

        public string this[string columnName]
        {
            get { return null; }
        }

        public string Error
        {
            get; private set;
        }
    }
}
