using DocumentFormat.OpenXml.Presentation;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a text area.
    /// </summary>
    public class PowerPointTextBox : PowerPointShape
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointTextBox"/> class.
        /// </summary>
        public PowerPointTextBox()
            : base(true)
        {
        }

        /// <summary>
        /// Serialize the specified PowerPointTextBox.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public new Shape Serialize()
        {
            return base.Serialize() as Shape;
        }
    }
}
