using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a oval.
    /// </summary>
    internal class PowerPointOval : PowerPointShape
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointOval"/> class.
        /// </summary>
        public PowerPointOval()
            : base()
        {
            this.Properties.ShapeType = new Drawing.PresetGeometry() { Preset = Drawing.ShapeTypeValues.Ellipse };
        }

        /// <summary>
        /// Serialize the oval to a shape.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public new Shape Serialize()
        {
            return base.Serialize() as Shape;
        }
    }
}
