using System;
using System.IO;
using SkiaSharp;

namespace evrilix.ListLabel.Export.Helper
{
    /// <summary>
    /// Metrics of a font; read with SkiaSharp, so it needs no GDI+.
    /// </summary>
    public sealed class FontInformation
    {
        private static readonly string[] FontFolders = { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };

        /// <summary>
        /// The external leading (the gap the font asks for between lines), in points.
        /// </summary>
        public double ExternalLeadingPoint { get; private set; }

        public FontInformation(string fontName, float sizeInPoints)
        {
            using (SKTypeface typeface = FindTypeface(fontName))
            using (SKFont font = new SKFont(typeface, sizeInPoints))
            {
                ExternalLeadingPoint = Math.Max(0, font.Metrics.Leading);
            }
        }

        private static SKTypeface FindTypeface(string fontName)
        {
            SKTypeface typeface = SKTypeface.FromFamilyName(fontName);
            if (typeface != null && string.Equals(typeface.FamilyName, fontName, StringComparison.OrdinalIgnoreCase))
                return typeface;

            // Without a font manager (no fontconfig) the font files are searched directly.
            foreach (string folder in FontFolders)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    continue;
                foreach (string file in Directory.EnumerateFiles(folder, "*.*", SearchOption.AllDirectories))
                {
                    if (!file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && !file.EndsWith(".otf", StringComparison.OrdinalIgnoreCase))
                        continue;
                    SKTypeface candidate = SKTypeface.FromFile(file);
                    if (candidate != null && string.Equals(candidate.FamilyName, fontName, StringComparison.OrdinalIgnoreCase))
                        return candidate;
                    candidate?.Dispose();
                }
            }
            return typeface ?? SKTypeface.Default;
        }
    }
}
