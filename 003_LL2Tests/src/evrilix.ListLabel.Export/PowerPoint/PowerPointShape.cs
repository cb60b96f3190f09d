using System;
using System.Linq;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a PowerPoint shape.
    /// </summary>
    public class PowerPointShape : IPowerPointObject
    {
        private PowerPointShapeProperties _properties;
        private Boolean _isTextArea;

        /// <summary>
        /// Gets the properties of the shape.
        /// </summary>
        public PowerPointShapeProperties Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointShape"/> class.
        /// </summary>
        public PowerPointShape()
            : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointShape"/> class.
        /// </summary>
        /// <param name="isTextArea">if set to <c>true</c> the shape is a textarea.</param>
        public PowerPointShape(Boolean isTextArea)
        {
            _properties = new PowerPointShapeProperties();
            _isTextArea = isTextArea;
        }

        /// <summary>
        /// Serialize the specified shape to the OpenXml structure of PowerPoint.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public OpenXmlElement Serialize()
        {
            Shape shape = new Shape();
            NonVisualShapeProperties nonVisualShapeProperties = new NonVisualShapeProperties();
            NonVisualDrawingProperties nonVisualDrawingProperties = new NonVisualDrawingProperties() { Id = 4U, Name = DateTime.Now.ToString() };
            NonVisualShapeDrawingProperties nonVisualShapeDrawingProperties = new NonVisualShapeDrawingProperties();

            if (_isTextArea)
            {
                nonVisualShapeDrawingProperties.TextBox = true;
            }

            ApplicationNonVisualDrawingProperties applicationNonVisualDrawingProperties = new ApplicationNonVisualDrawingProperties();

            nonVisualShapeProperties.Append(nonVisualDrawingProperties);
            nonVisualShapeProperties.Append(nonVisualShapeDrawingProperties);
            nonVisualShapeProperties.Append(applicationNonVisualDrawingProperties);
            shape.Append(nonVisualShapeProperties);
            shape.Append(_properties.SerializeShapeProperties());
            shape.Append(_properties.Paragraphs.Serialize());
            return shape;
        }
    }
}
