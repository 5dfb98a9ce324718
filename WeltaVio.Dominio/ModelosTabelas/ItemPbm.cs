/*
 * Links a product to a PBM record with its promotion type and text, and maps the PBM name to image
 * URIs for display. GetImagePath tests PbmFk.NomePbm against a chain of substring checks; the
 * first match wins and sets both entries of the returned pair to the same pack URI. With no PBM
 * the result is the default pair, and with no match both entries are null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract, KnownType(typeof(ItemPbm))]
    public class ItemPbm : Entidade
    {
        [DataMember]
        public Produto ProdutoFk { get; set; }
        [DataMember]
        public Pbm PbmFk { get; set; }
        [DataMember]
        public TipoPromocaoPbmEnum TipoPromocao { get; set; }
        [DataMember]
        public string Promocao { get; set; }

        [DataMember]
        public bool Marcado { get; set; }

        /// <summary>
        /// Key and value carry two image paths; every branch here assigns them the same URI, so
        /// callers receive identical entries.
        /// </summary>
        public KeyValuePair<string,string> GetImagePath()
        {
            // Returns default(KeyValuePair), whose key and value are both null, instead of reading
            // NomePbm.
            if (PbmFk == null) return new KeyValuePair<string, string>();

            string caminhoImagem1 = null;
            string caminhoImagem2 = null;

            // Checks run top to bottom with string.Contains, which is ordinal and case-sensitive,
            // so a name containing several of the tested substrings takes the earliest matching
            // branch.
            if (PbmFk.NomePbm.Contains("Novartis"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vale-mais-saude.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/vale-mais-saude.png";
            }
            else if (PbmFk.NomePbm.Contains("Aché Cuidados pela Vida"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/cuidados-pela-vida.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/cuidados-pela-vida.png";
            }
            else if (PbmFk.NomePbm.Contains("Aspen e Você"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/aspen-e-voce.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/aspen-e-voce.png";
            }
            else if (PbmFk.NomePbm.Contains("Astrazeneca Faz Bem"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/astrazeneca-fazbem.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/astrazeneca-fazbem.png";
            }
            else if (PbmFk.NomePbm.Contains("Bayer Para você"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bayer-para-voce.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bayer-para-voce.png";
            }
            else if (PbmFk.NomePbm.Contains("Bristol Equilibre Saúde"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bristol-equilibre-saude.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/bristol-equilibre-saude.png";
            }
            else if (PbmFk.NomePbm.Contains("Chiessi AcessAR"))
            {
            }
            else if (PbmFk.NomePbm.Contains("E-pharma"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/epharma.png";
            }
            else if (PbmFk.NomePbm.Contains("Funcional"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
            else if (PbmFk.NomePbm.Contains("Funcional Corporativo"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/funcional.png";
            }
            else if (PbmFk.NomePbm.Contains("Lilly Melhor Para Você"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/lilly.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/lilly.png";
            }
            else if (PbmFk.NomePbm.Contains("Janssen Saúde"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/janssen.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/janssen.png";
            }
            else if (PbmFk.NomePbm.Contains("Pfizer Mais Pfizer"))
            {
                caminhoImagem1 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-pfizer.png";
                caminhoImagem2 = "pack://application:,,,/WeltaVio.Sistema;component/Images/pbm/mais-pfizer.png";
            }

            // Unmatched names, and the one matching branch with an empty body, reach here with
            // both paths still null.
            return new KeyValuePair<string, string>(caminhoImagem1, caminhoImagem2);
        }
    }
}
