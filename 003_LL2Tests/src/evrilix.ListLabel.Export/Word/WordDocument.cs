/*
 * Creates a .docx package at a path, appends each serialized page to the body, and finally writes
 * the section's page size and margins. Calls must come in this order: the constructor,
 * SaveCurrentPage once per page, FinishDocument, then SaveDocument. The order matters because the
 * section properties appended by FinishDocument must be the last child of the body.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using evrilix.ListLabel.Export.Word.Properties;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// The Word package of a job: the body the pages are saved into and the page setup.
    /// </summary>
    public sealed class WordDocument : IDisposable
    {
        /// <summary>
        /// Set to null on Dispose, so a second Dispose does nothing.
        /// </summary>
        private WordprocessingDocument _package;
        private readonly Body _body;

        public WordPageProperties PageProperties { get; set; }

        public WordDocument(string path, Dictionary<string, string> options)
        {
            PageProperties = new WordPageProperties();

            // Create makes the file at path at once; the package stays open until SaveDocument or
            // Dispose.
            _package = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document);
            MainDocumentPart mainPart = _package.AddMainDocumentPart();
            mainPart.Document = new Document();

            // The drawings of the pages use these prefixes (mc:Choice Requires="wps" needs it in scope)
            mainPart.Document.AddNamespaceDeclaration("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
            mainPart.Document.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            mainPart.Document.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            mainPart.Document.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");
            mainPart.Document.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            mainPart.Document.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            mainPart.Document.AddNamespaceDeclaration("w14", "http://schemas.microsoft.com/office/word/2010/wordml");
            mainPart.Document.AddNamespaceDeclaration("wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
            // Both Ignorable prefixes have to be declared on this element, which is why w14 and
            // wp14 appear above.
            mainPart.Document.MCAttributes = new MarkupCompatibilityAttributes() { Ignorable = "w14 wp14" };

            _body = mainPart.Document.AppendChild(new Body());
        }

        public MainDocumentPart GetDocumentPart()
        {
            return _package.MainDocumentPart;
        }

        public void SaveCurrentPage(WordPage page)
        {
            // Pages are appended in call order. A page saved after FinishDocument would land
            // behind the section properties.
            _body.Append(page.Serialize());
        }

        // Page size and margins of the section, from the page properties (1/1000 mm -> twips)
        public void FinishDocument()
        {
            // For example, a Width of 210000 becomes 210.0 mm before MillimeterToDxa. Only
            // Orientation 2 selects landscape, and Width and Height are written as given, not
            // swapped.
            PageSize pageSize = new PageSize()
            {
                Width = (UInt32Value)Convert.ToUInt32(UnitConverter.MillimeterToDxa(PageProperties.Width / 1000.0)),
                Height = (UInt32Value)Convert.ToUInt32(UnitConverter.MillimeterToDxa(PageProperties.Height / 1000.0)),
                Orient = PageProperties.Orientation == 2 ? PageOrientationValues.Landscape : PageOrientationValues.Portrait
            };
            // Left and Right are unsigned in the schema while Top and Bottom are signed, hence the
            // two conversions; Convert.ToUInt32 throws on a negative result.
            PageMargin pageMargin = new PageMargin()
            {
                Left = (UInt32Value)Convert.ToUInt32(UnitConverter.MillimeterToDxa(PageProperties.MarginLeft / 1000.0)),
                Right = (UInt32Value)Convert.ToUInt32(UnitConverter.MillimeterToDxa(PageProperties.MarginRight / 1000.0)),
                Top = Convert.ToInt32(UnitConverter.MillimeterToDxa(PageProperties.MarginTop / 1000.0)),
                Bottom = Convert.ToInt32(UnitConverter.MillimeterToDxa(PageProperties.MarginBottom / 1000.0))
            };
            _body.Append(new SectionProperties(pageSize, pageMargin));
        }

        public void SaveDocument()
        {
            _package.MainDocumentPart.Document.Save();
            // The package is closed right after saving, so this object is unusable afterwards.
            Dispose();
        }

        public void Dispose()
        {
            _package?.Dispose();
            _package = null;
        }
    }
}
