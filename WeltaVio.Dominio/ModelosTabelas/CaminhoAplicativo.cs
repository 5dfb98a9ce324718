/*
 * Single path entry; AutorizadorPbm.Caminhos numbers these from 1 when it splits its folder
 * string.
 */
using WeltaVio.Dominio.Util.Attributes;

namespace WeltaVio.Dominio.ModelosTabelas
{
    public class CaminhoAplicativo : Entidade
    {
        public string Caminho { get; set; }
    }
}
