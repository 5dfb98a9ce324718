using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(NumeroNotaFiscal))]
    [DataContract]
    public class NumeroNotaFiscal : Entidade
    {
        public string NumeroNota { get; set; }

        public string NumeroLote { get; set; }

        public string NumeroNfe { get; set; }
    }
}
