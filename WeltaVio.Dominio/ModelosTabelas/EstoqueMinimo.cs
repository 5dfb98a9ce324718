/*
 * Holds a minimum stock quantity for one product and exposes display values pulled from the linked
 * Produto on every read. Only Quantidade and ProdutoFk are data members, so the derived strings
 * are rebuilt from ProdutoFk after deserialization rather than transmitted. Most getters
 * dereference ProdutoFk without a null check, so ProdutoFk must be set before they are read;
 * Aplicado is the exception.
 */
using System.Linq;
using System.Runtime.Serialization; //Utilizado por DataMember e datacontract
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(Bairro))]
    [DataContract]
    public class EstoqueMinimo : Entidade
    {
       
        public override string ToString()
        {
            return "Estoque mínimo";
        }

        private int _quantidade;
        [DataMember]
        public int Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }

        private string _aplicado = "";
        /// <summary>
        /// Returns "Dramerel" when the first DadosProdutos entry's minimum equals Quantidade, and
        /// otherwise whatever the field already holds, initially empty. Once it is "Dramerel" it
        /// stays so even if Quantidade later differs, until the setter writes another value.
        /// First() needs DadosProdutos to have at least one entry.
        /// </summary>
        public string Aplicado
        {
            get
            {
                if (ProdutoFk != null)
                {
                    if (ProdutoFk.DadosProdutos.First().EstoqueMinimo == Quantidade)
                    {
                        _aplicado = "Dramerel";
                    }
                }
                return _aplicado;
            }
            set
            {
                _aplicado = value;
            }
        }

        private string _descricaoCompleta;
        public string DescricaoCompleta
        {
            get
            {
                // Each read overwrites the field from the product, so a value given to the setter
                // is not what the getter returns.
                _descricaoCompleta = ProdutoFk.DescricaoCompleta;
                return _descricaoCompleta;
            }
            set
            {
                _descricaoCompleta = value;
            }
        }

        private string _ean;
        public string Ean
        {
            get
            {
                // Takes the first barcode in the list whatever its Principal flag, so the product
                // needs at least one barcode.
                _ean = ProdutoFk.CodigosBarra[0].Ean;
                return _ean;
            }
            set
            {
                _ean = value;
            }
        }

        private string _ean2;

        public string Ean2
        {
            get
            {
                // Picks the first barcode whose Principal is "N"; with none, the result is the
                // empty string.
                var codigoBarraSecundario = ProdutoFk.CodigosBarra.FirstOrDefault(c => c.Principal == "N");
                if (codigoBarraSecundario != null)
                    _ean2 = codigoBarraSecundario.Ean;
                else
                {
                    _ean2 = "";
                }
                return _ean2;
            }
            set
            {
                _ean2 = value;
            }
        }

        private string _nomeTipo;

        public string NomeTipo
        {
            get
            {
                _nomeTipo = ProdutoFk.TipoProdutoFk.NomeTipo;
                return _nomeTipo;
            }
            set
            {
                _nomeTipo = value;
            }
        }

        private string _nomeCategoria;
        public string NomeCategoria
        {
            get
            {
                // The category is optional: a null CategoriaFk yields an empty name instead of an
                // exception.
                if (ProdutoFk.CategoriaFk != null)
                    _nomeCategoria = ProdutoFk.CategoriaFk.NomeCategoria;
                else
                    _nomeCategoria = "";
                return _nomeCategoria;
            }
            set
            {
                _nomeCategoria = value;
            }
        }

       
        private string _laboratorio;
        public string Laboratorio
        {
            get
            {
                // Falls back to Nome only when RazaoSocial is null; an empty RazaoSocial is
                // returned as is. LaboratorioFk itself must be set.
                _laboratorio = ProdutoFk.LaboratorioFk.RazaoSocial ?? ProdutoFk.LaboratorioFk.Nome;
                return _laboratorio;
            }
            set
            {
                _laboratorio = value;
            }
        }

        [DataMember]
        public Produto ProdutoFk { get; set; }

        /// <summary>
        /// Not a data member, so it is not carried through serialization.
        /// </summary>
        public bool Marcado { get; set; }

    }
}
