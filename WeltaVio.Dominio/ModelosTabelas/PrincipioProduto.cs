/*
 * Links one Produto to one PrincipioAtivo as a serialized data-contract entity, carrying only the
 * two references and no validation of its own; Produto keeps these links in PrincipiosProduto.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Util.Reflection;


namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(PrincipioProduto))]
    [DataContract]
    public class PrincipioProduto : Entidade
    {
        #region [ Properties ]


        [DataMember]
        public Produto ProdutoFk { get; set; }
        [DataMember]
        public PrincipioAtivo PrincipioAtivoFk { get; set; }
        #endregion
    }
}
