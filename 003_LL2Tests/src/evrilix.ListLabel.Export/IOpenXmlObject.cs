using System;
using DocumentFormat.OpenXml;

namespace evrilix.ListLabel.Export
{
    /// <summary>
    /// An object that appends its OpenXml form to a parent element.
    /// </summary>
    public interface IOpenXmlObject
    {
        /// <summary>
        /// Writable, so the page can be assigned after the object is built.
        /// </summary>
        UInt32 PageNumber { get; set; }

        void Serialize(OpenXmlElement element);
    }
}
