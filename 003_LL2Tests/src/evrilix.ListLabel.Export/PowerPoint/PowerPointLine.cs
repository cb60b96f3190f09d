/*
 * Builds a PresentationML connection shape for a straight line. It uses a PowerPointPropertiesLine
 * whose geometry is set to the Line preset, and that object's own Serialize supplies the shape
 * properties.
 */
using System;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a line.
    /// </summary>
    public class PowerPointLine
    {
        private PowerPointPropertiesLine _propertiesLine;

        /// <summary>
        /// Gets the properties of the line.
        /// </summary>
        public PowerPointPropertiesLine Properties
        {
            get { return _propertiesLine; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointLine"/> class.
        /// </summary>
        public PowerPointLine()
        {
            _propertiesLine = new PowerPointPropertiesLine();
            // Callers set the remaining line properties through Properties before calling
            // Serialize.
            _propertiesLine.ShapeType = new Drawing.PresetGeometry() { Preset = Drawing.ShapeTypeValues.Line };
        }

        /// <summary>
        /// Serialize the specified line.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public ConnectionShape Serialize()
        {
            ConnectionShape shape = new ConnectionShape();
            NonVisualConnectionShapeProperties nonVisualShapeProperties = new NonVisualConnectionShapeProperties();
            // The display name is the current time rendered with the current culture, so it
            // differs between runs.
            NonVisualDrawingProperties nonVisualDrawingProperties = new NonVisualDrawingProperties() { Id = 3U, Name = DateTime.Now.ToString() };
            NonVisualConnectorShapeDrawingProperties nonVisualShapeDrawingProperties = new NonVisualConnectorShapeDrawingProperties();
            ApplicationNonVisualDrawingProperties applicationNonVisualDrawingProperties = new ApplicationNonVisualDrawingProperties();

            // The non-visual children go in schema order: drawing properties, then connector
            // drawing properties, then application properties.
            nonVisualShapeProperties.Append(nonVisualDrawingProperties);
            nonVisualShapeProperties.Append(nonVisualShapeDrawingProperties);
            nonVisualShapeProperties.Append(applicationNonVisualDrawingProperties);
            shape.Append(nonVisualShapeProperties);
            // The shape properties follow the non-visual block, as the connection shape schema
            // requires.
            shape.Append(this.Properties.Serialize());
            return shape;
        }
    }
}
