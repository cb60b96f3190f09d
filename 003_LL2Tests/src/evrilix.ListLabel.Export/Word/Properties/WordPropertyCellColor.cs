/*
 * Turns an optional cell background color into a Word table-cell shading element, or into nothing
 * when no color is set.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public sealed class WordPropertyCellColor : IWordProperty
    {
        /// <summary>
        /// Class for accessing color
        /// </summary>
        private HexColor _color;
        /// <summary>
        /// Page Number
        /// </summary>
        public UInt32 PageNumber { get; set; }
        /// <summary>
        /// Get the color in a class
        /// </summary>
        public HexColor Color { get { return this._color; } set { this._color = value; } }

        public WordPropertyCellColor()
        {
        }

        public OpenXmlElement Serialize()
        {
            // The constructor assigns no color, so a cell whose color was never set yields null
            // here instead of a shading element.
            if (this.Color!=null)
            {
                // A clear pattern with an automatic pattern color leaves the fill value alone to
                // color the cell, taken from the color's ToString(false) text.
                return new Shading()
                {
                    Val = ShadingPatternValues.Clear,
                    Color = "auto",
                    Fill = this.Color.ToString(false)
                };
            }
            return null;
        }
    }
}
