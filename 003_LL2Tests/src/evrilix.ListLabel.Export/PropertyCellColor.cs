/*
 * Writes a cell background as a WordprocessingML shading element with a clear pattern, an
 * automatic pattern color and the color as a six-digit hex fill.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyCellColor : IOpenXmlObject
    {
        private HexColor _color;

        public UInt32 PageNumber { get; set; }

        public HexColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public PropertyCellColor()
        { }

        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            // With no color set nothing is appended, so a new OpenXmlCell has no shading.
            if (_color != null)
            {
                Shading shading = new Shading()
                {
                    Val = ShadingPatternValues.Clear,
                    Color = "auto",
                    Fill = _color.ToString(false)
                };

                element.Append(shading);
            }
        }
    }
}
