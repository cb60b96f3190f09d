/*
 * Builds the shape properties for an image in a Word drawing. Unlike the rectangle base, only the
 * position and the preset geometry are serialized, with no fill or outline.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;
using ShapeProperties = DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public class WordPropertiesImage : WordRectProperties
    {
        public string FileName {get;set;}
        public MainDocumentPart MainDocumentPart {get;set;}
        public bool IsGauge {get;set;}

        /// <summary>
        /// The base constructor leaves the geometry as a rectangle, which Serialize then emits.
        /// </summary>
        public WordPropertiesImage() :base()
        {

        }

        public override OpenXmlElement Serialize()
        {
            ShapeProperties shapeProps = new ShapeProperties();
            // Position goes first, then the geometry, which carries its adjust-value list.
            shapeProps.Append(this.Position.Serialize());
            this.ShapeType.Append(new AdjustValueList());
            shapeProps.Append(this.ShapeType);

            return shapeProps;
        }
    }
}
