using System;
using SkiaSharp;

namespace evrilix.ListLabel.Export.Helper
{
    /// <summary>
    /// Metrics of a font; read with SkiaSharp, so it needs no GDI+.
    /// </summary>
    public sealed class FontInformation
    {
        /// <summary>
        /// The external leading (the gap the font asks for between lines), in points.
        /// </summary>
        public double ExternalLeadingPoint { get; private set; }

        public FontInformation(string fontName, float sizeInPoints)
        {
            // An unknown family falls back to the default typeface instead of leaving it null.
            using (SKTypeface typeface = SKTypeface.FromFamilyName(fontName) ?? SKTypeface.Default)
            using (SKFont font = new SKFont(typeface, sizeInPoints))
            {
                // Clamped at zero, so a negative leading never narrows the line gap.
                ExternalLeadingPoint = Math.Max(0, font.Metrics.Leading);
            }
        }
    }
}
