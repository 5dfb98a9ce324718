/*
 * Entity identifying a machine by name and identifier code, with its TipoPdv and DrogariaId;
 * ToString returns the same text given to ClasseTabela.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract]
    [KnownType(typeof(IdentificacaoPc))]
    [ClasseTabela("IdentificacaoPcs")]
    public class IdentificacaoPc : Entidade
    {
        public override string ToString()
        {
            return "IdentificacaoPcs";
        }

        /// <summary>
        /// FiltroBusca marks both text fields for search, with CodigoIdentificador given 1 and
        /// NomePc 2.
        /// </summary>
        [DataMember]
        [FiltroBusca(2)]
        public string NomePc { get; set; }
        [DataMember]
        [FiltroBusca(1)]
        public string CodigoIdentificador { get; set; }
        [DataMember]
        public TipoPdv TipoPdv { get; set; }
        [DataMember]
        public int DrogariaId { get; set; }
    }
}
