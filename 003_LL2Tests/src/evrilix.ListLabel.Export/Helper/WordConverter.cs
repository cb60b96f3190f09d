using System.Text;

namespace evrilix.ListLabel.Export.Helper
{
    /// <summary>
    /// Converts the engine's units (1/1000 mm) to Word units.
    /// </summary>
    public static class WordConverter
    {
        // 1 mm = 36000 EMUs
        public static double ConvertToEMUS(double value)
        {
            // 1/1000 mm is 36 EMUs, so 25400 (25.4 mm) becomes 914400.
            return value * 36.0;
        }

        // 1/1000 mm to twips (dxa)
        public static double ConvertToWordCoordinates(double value)
        {
            // Divides first to get millimetres: 25400 becomes 25.4 mm.
            return UnitConverter.MillimeterToDxa(value / 1000.0);
        }

        // Drops the characters XML 1.0 does not allow
        public static string RemoveInvalidXmlChars(string text)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(text))
                return text;

            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // A valid surrogate pair is kept whole. A lone surrogate matches no range below
                // and is dropped, as are 0xFFFE and 0xFFFF.
                if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                {
                    result.Append(c).Append(text[++i]);
                }
                else if (c == '\t' || c == '\n' || c == '\r' || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD))
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
