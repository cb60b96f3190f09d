using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public abstract class WordPropertiesBase : IWordProperty
    {
        /// <summary>
        /// Gets or sets the position
        /// </summary>
        public WordPropertyPosition Position { get; set;}
        /// <summary>
        /// Gets or sets the paragraphs
        /// </summary>
        public WordPropertyParagraphs Paragraphs { get; set; }
        /// <summary>
        /// Gets or sets the property fill
        /// </summary>
        public WordPropertyFill PropertyFill { get; set; }
        /// <summary>
        /// Gets or sets the stroke color
        /// </summary>
        public HexColor StrokeColor { get; set;}
        /// <summary>
        /// Gets or sets the stroke weight
        /// </summary>
        public double StrokeWeight {get;set;}
        /// <summary>
        /// Gets the ShapeType
        /// </summary>
        public PresetGeometry ShapeType {get;set;}

        /// <summary>
        /// Every sub-object starts non-null, so derived Serialize methods use them without checks.
        /// The stroke defaults to white at weight 0.75.
        /// </summary>
        public WordPropertiesBase()
        {
            this.Position = new WordPropertyPosition();
            this.Paragraphs = new WordPropertyParagraphs();
            this.PropertyFill = new WordPropertyFill();
            this.StrokeColor = HexColor.White;
            this.StrokeWeight = 0.75;
        }

        /// <summary>
        /// ShapeType is left null here; derived classes must assign it in their constructors,
        /// because WordRectProperties.Serialize dereferences it unchecked.
        /// </summary>
        public abstract OpenXmlElement Serialize();
    }
}
