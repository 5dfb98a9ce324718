/*
 * String extension that title-cases text under invariant culture rules; null or empty input is
 * returned unchanged.
 */
using System.Globalization;

namespace WeltaVio.Dominio.Util
{
    public static class ConversoresTipo
    {
        /// <summary>
        /// "PROTETOR SOLAR FACIAL" -> "Protetor Solar Facial"
        /// </summary>
        public static string ToTitleCase(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;

            // Lowered first, because TextInfo.ToTitleCase leaves all-uppercase words as they are.
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(texto.ToLowerInvariant());
        }
    }
}
