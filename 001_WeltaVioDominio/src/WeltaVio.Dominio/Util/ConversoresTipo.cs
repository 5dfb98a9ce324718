using System.Globalization;

namespace WeltaVio.Dominio.Util
{
    public static class ConversoresTipo
    {
        /// <summary>
        /// "DIPIRONA SODICA 500MG" -> "Dipirona Sodica 500mg"
        /// </summary>
        public static string ToTitleCase(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;

            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(texto.ToLowerInvariant());
        }
    }
}
