/*
 * Carries one fiscal receipt record for serialization: date and time, product value, discount,
 * surcharge and amount paid, text fields for products, client and employee, the NFC-e key, return
 * code and protocol, and links to a client and a company. It holds no logic, and every property is
 * a plain data member.
 */
using System;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(CupomFiscalFilial))]
    [DataContract(IsReference = true)]
    public class CupomFiscalFilial : Entidade
    {
        [DataMember]
        public DateTime DataHoraCupom { get; set; }

        [DataMember]
        public decimal ValorProdutos { get; set; }

        [DataMember]
        public decimal Desconto { get; set; }

        [DataMember]
        public decimal Acrescimo { get; set; }

        [DataMember]
        public decimal ValorPago { get; set; }
      
        [DataMember]
        public string Cancelado { get; set; }

        [DataMember]
        public string DescricaoProdutos { get; set; }

        /// <summary>
        /// Per-product values are held in single strings, not collections, and nothing here parses
        /// them.
        /// </summary>
        [DataMember]
        public string ValorPorProduto { get; set; }

        [DataMember]
        public string ValorPorProdutoComDesconto { get; set; }

        [DataMember]
        public string QuantidadeItens { get; set; }

        [DataMember]
        public string NomeCliente { get; set; }

        [DataMember]
        public string NomeFuncionario { get; set; }

        [DataMember]
        public string CnpjCpf { get; set; }

        [DataMember]
        public string ChaveNfce { get; set; }

        [DataMember]
        public int CodigoRetornoNfce { get; set; }

        [DataMember]
        public string NumeroProtocolo { get; set; }

        [DataMember]
        public int DrogariaId { get; set; }

        [DataMember]
        public TipoVendaEnum TipoVenda { get; set; }
        
        [DataMember]
        public Cliente ClienteFk { get; set; }

        [DataMember]
        public Empresa EmpresaFk { get; set; }
    }
}
