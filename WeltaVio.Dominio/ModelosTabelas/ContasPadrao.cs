/*
 * Pairs one TipoContaFinanceiroEnum value with one Conta. The Conta is held in ContaFk and marked
 * ModeloSerializavel, as Conta's own BancoFk is.
 */
using System.Runtime.Serialization;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas {
    [KnownType(typeof(ContasPadrao))]
    [DataContract]
    [ClasseTabelaAttribute("ContasPadrao")]
    public class ContasPadrao : Entidade {
        [DataMember] public TipoContaFinanceiroEnum TipoContaFinanceiro { get; set; }

        [DataMember][ModeloSerializavel] public Conta ContaFk { get; set; }
    }
}
