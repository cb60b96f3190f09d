using DocumentFormat.OpenXml.Presentation;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a rectangle.
    /// </summary>
    internal class PowerPointRect : PowerPointShape
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointRect"/> class.
        /// </summary>
        public PowerPointRect()
            : base()
        {
        }

        /// <summary>
        /// Serialize the rectangle to a shape.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public new Shape Serialize()
        {
            return base.Serialize() as Shape;
        }
    }
}
