using DocumentFormat.OpenXml;
using D = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using evrilix.ListLabel.Export.PowerPoint.Properties;

namespace evrilix.ListLabel.Export.PowerPoint.Properties
{
    /// <summary>
    /// Represents all PowerPoint properties.
    /// </summary>
    public class PowerPointPropertiesBase
    {
        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        public PowerPointPropertyPosition Position { get; set; }

        /// <summary>
        /// Gets or sets the paragraphs.
        /// </summary>
        /// <value>The paragraphs.</value>
        public PowerPointPropertyParagraphs Paragraphs { get; set; }

        /// <summary>
        /// Gets or sets the fill.
        /// </summary>
        /// <value>The fill.</value>
        public PowerPointPropertyFill PropertyFill { get; set; }

        /// <summary>
        /// Gets or sets the color of the stroke.
        /// </summary>
        /// <value>The color of the stroke.</value>
        public HexColor StrokeColor { get; set; }

        /// <summary>
        /// Gets or sets the width of the stroke.
        /// </summary>
        /// <value>The width of the stroke.</value>
        public double StrokeWeight { get; set; }

        /// <summary>
        /// Gets or sets the type of the shape.
        /// </summary>
        /// <value>The type of the shape.</value>
        public D.PresetGeometry ShapeType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointPropertiesBase"/> class.
        /// </summary>
        public PowerPointPropertiesBase()
        {
            Position = new PowerPointPropertyPosition();
            Paragraphs = new PowerPointPropertyParagraphs();
            PropertyFill = new PowerPointPropertyFill();
            StrokeColor = HexColor.White;
            StrokeWeight = 0.75;
        }
    }
}
