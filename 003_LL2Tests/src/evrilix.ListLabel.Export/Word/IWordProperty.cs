using DocumentFormat.OpenXml;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// A Word object or property that serializes itself to an OpenXml element.
    /// </summary>
    public interface IWordProperty
    {
        /// <summary>
        /// Returns the element that the caller places into the document tree.
        /// </summary>
        OpenXmlElement Serialize();
    }
}
