using DocumentFormat.OpenXml;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// A PowerPoint object that serializes itself to an OpenXml element.
    /// </summary>
    public interface IPowerPointObject
    {
        /// <summary>
        /// Returns a new element rather than appending to a parent; the caller decides where it
        /// goes.
        /// </summary>
        OpenXmlElement Serialize();
    }
}
