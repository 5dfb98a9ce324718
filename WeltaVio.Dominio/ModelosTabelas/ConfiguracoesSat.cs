/*
 * A serializable entity holding the SAT CodigoDeAtivacao, the AssinaturaAc text, whether that
 * signature is associated, and VersaoLayout, all as plain data-contract members without
 * validation.
 */
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ConfiguracoesSat))]
    [DataContract]
    public class ConfiguracoesSat : Entidade
    {        
        [DataMember]
        public string CodigoDeAtivacao { get; set; }
        
        [DataMember]
        public string AssinaturaAc { get; set; }

        [DataMember]
        public bool IsAssinaturaAssociada { get; set; }


        [DataMember]
        public string VersaoLayout { get; set; }
        


    }
}
