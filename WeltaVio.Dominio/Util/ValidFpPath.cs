using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WeltaVio.Dominio.Util
{
    public static class ValidFpPath
    {
        /// <summary>
        /// Retorna o primeiro caminho da lista que existe na máquina, ou null.
        /// </summary>
        public static string GetValidPath(List<string> paths)
        {
            // List order decides; null or empty entries are skipped, and a directory counts as
            // valid.
            return paths.FirstOrDefault(p => !string.IsNullOrEmpty(p) && (Directory.Exists(p) || File.Exists(p)));
        }
    }
}
