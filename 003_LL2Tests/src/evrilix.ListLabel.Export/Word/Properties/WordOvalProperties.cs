/*
 * Describes an ellipse shape by reusing the rectangle serialization and replacing its preset
 * geometry with an ellipse.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public sealed class WordOvalProperties : WordRectProperties
    {
        public WordOvalProperties()
        {
            // This overwrites the rectangle geometry assigned by the base constructor, which runs
            // first.
            ShapeType = new PresetGeometry() { Preset = ShapeTypeValues.Ellipse };
        }

        public override OpenXmlElement Serialize()
        {
            return base.Serialize();
        }
    }
}
