/*
 * Describes a straight-line shape. It reuses the rectangle serialization unchanged and only swaps
 * in a line preset geometry.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public sealed class WordLineProperties : WordRectProperties
    {
        public int LineType {get;set;}

        public WordLineProperties()
        {
            // This runs after the base constructor, so it replaces the rectangle geometry set
            // there.
            ShapeType = new PresetGeometry() { Preset = ShapeTypeValues.Line };
        }

        public override OpenXmlElement Serialize()
        {
            return base.Serialize();
        }
    }
}
