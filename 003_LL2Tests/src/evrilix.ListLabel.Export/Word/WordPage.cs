/*
 * Builds the content of one exported page as a single Word paragraph that grows as callers add to
 * it. The constructor creates the paragraph with an en-US language mark, and each Append method
 * adds one run to its end, so content appears in call order. AppendElement wraps a DrawingML shape
 * in an anchored drawing placed relative to the page, AppendPicture adds an already built element
 * in a small-font run, and AppendPageBreak adds a page-break run. Serialize hands out the
 * paragraph itself once everything has been appended.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;

using evrilix.ListLabel.Export.Word.Properties;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// Represents a page section for a Word document.
    /// </summary>
    public class WordPage
    {
        /// <summary>
        /// Set only in the constructor, so each append in the shown code adds to this one
        /// paragraph.
        /// </summary>
        public Paragraph CurrentParagraph { get; private set; }

        /// <summary>
        /// Creates a new instance of WordPage
        /// </summary>
        public WordPage()
        {
            CurrentParagraph = new Paragraph();
            // Paragraph properties must be the paragraph's first child under the WordprocessingML
            // schema, so they are added here, before any run is appended.
            DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties paragraphProperties1 = new DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties();
            ParagraphMarkRunProperties paragraphMarkRunProperties1 = new ParagraphMarkRunProperties();
            Languages languages1 = new Languages() { Val = "en-US" };

            paragraphMarkRunProperties1.Append(languages1);

            paragraphProperties1.Append(paragraphMarkRunProperties1);

            CurrentParagraph.Append(paragraphProperties1);
        }

        /// <summary>
        /// Appends a page break to the current paragraph.
        /// </summary>
        public void AppendPageBreak()
        {
            WordPageBreak breakElement = new WordPageBreak();
            // The break sits inside the same paragraph, so content appended afterwards starts on
            // the next page.
            CurrentParagraph.Append(breakElement.Serialize());
        }
        /// <summary>
        /// Appends an element to the current paragraph and positions it according to the specified properties.
        /// </summary>
        /// <param name="properties">Has to be a derived property that can be resized by the ListLabel engine. (Almost all)</param>
        /// <param name="element">The shape element to append.</param>
        public void AppendElement(WordPropertiesBase properties, OpenXmlElement element)
        {
            if (CurrentParagraph != null)
            {
                Run run1 = new Run();
                RunProperties runProperties1 = new RunProperties();
                NoProof noProof1 = new NoProof();
                Languages languages2 = new Languages() { EastAsia = "de-DE" };

                runProperties1.Append(noProof1);
                runProperties1.Append(languages2);

                AlternateContent alternateContent1 = new AlternateContent();

                // The drawing is offered as a markup-compatibility choice requiring the wps
                // namespace; only a Choice is added, so a reader that does not understand wps has
                // nothing to show for this run.
                AlternateContentChoice alternateContentChoice1 = new AlternateContentChoice() { Requires = "wps" };
                DocumentFormat.OpenXml.Wordprocessing.Drawing drawing1 = new DocumentFormat.OpenXml.Wordprocessing.Drawing();

                // Zero wrap distances, WrapNone and AllowOverlap let the shape float over text
                // without pushing it aside.
                Anchor anchor1 = new Anchor() { DistanceFromTop = (UInt32Value)0U, DistanceFromBottom = (UInt32Value)0U, DistanceFromLeft = (UInt32Value)0U, DistanceFromRight = (UInt32Value)0U, SimplePos = false, RelativeHeight = (UInt32Value)0U, BehindDoc = false, Locked = false, LayoutInCell = true, AllowOverlap = true };
                SimplePosition simplePosition1 = new SimplePosition() { X = 0L, Y = 0L };

                HorizontalPosition horizontalPosition1 = new HorizontalPosition() { RelativeFrom = HorizontalRelativePositionValues.Page };
                // Offsets are measured from the page edges, not from the paragraph, so the shape's
                // position does not depend on where this run falls in the text.
                PositionOffset horizontalPositionOffset1 = new PositionOffset() { Text = UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(properties.Position.GetLeft()) };
                horizontalPosition1.Append(horizontalPositionOffset1);

                VerticalPosition verticalPosition1 = new VerticalPosition() { RelativeFrom = VerticalRelativePositionValues.Page };
                PositionOffset verticalPositionOffset1 = new PositionOffset() { Text = UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(properties.Position.GetTop()) };
                verticalPosition1.Append(verticalPositionOffset1);

                EffectExtent effectExtent1 = new EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L };
                WrapNone wrapNone1 = new WrapNone();

                // The ID is read once so DocProperties Id and Name carry the same number; for 7
                // the name becomes "Rectangle 7", whatever kind of shape the element is.
                UInt32 uid = WordExport.UniqueID;
                DocProperties docProperties1 = new DocProperties() { Id = UInt32Value.FromUInt32(uid), Name = string.Format("Rectangle {0}", uid) };
                NonVisualGraphicFrameDrawingProperties nonVisualGraphicFrameDrawingProperties1 = new NonVisualGraphicFrameDrawingProperties();

                DocumentFormat.OpenXml.Drawing.Graphic graphic1 = new DocumentFormat.OpenXml.Drawing.Graphic();
                // Declares the "a" prefix so the DrawingML children of the graphic serialize under
                // it.
                graphic1.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");

                // This URI tells the reader that the graphic data holds a wordprocessingShape,
                // which matches the element built by the shape classes.
                DocumentFormat.OpenXml.Drawing.GraphicData graphicData1 = new DocumentFormat.OpenXml.Drawing.GraphicData() { Uri = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape" };

                graphicData1.Append(element);
                graphic1.Append(graphicData1);

                // The schema requires the anchor's children in this exact sequence (position,
                // extent, effect extent, wrap, doc properties, frame properties, graphic);
                // reordering these appends produces an invalid document.
                anchor1.Append(simplePosition1);
                anchor1.Append(horizontalPosition1);
                anchor1.Append(verticalPosition1);
                if (properties != null)
                {
                    anchor1.Append(properties.Position.GetExtent());
                }
                anchor1.Append(effectExtent1);
                anchor1.Append(wrapNone1);
                anchor1.Append(docProperties1);
                anchor1.Append(nonVisualGraphicFrameDrawingProperties1);
                anchor1.Append(graphic1);


                drawing1.Append(anchor1);

                alternateContentChoice1.Append(drawing1);

                alternateContent1.Append(alternateContentChoice1);

                run1.Append(runProperties1);
                run1.Append(alternateContent1);

                CurrentParagraph.Append(run1);
            }
        }

        public void AppendPicture(WordPropertiesBase properties, DocumentFormat.OpenXml.OpenXmlElement element)
        {
            if (CurrentParagraph != null)
            {
                Run run1 = new Run();
                RunProperties runProperties1 = new RunProperties();
                // The element is appended as given, with no anchor or position; the run's font
                // size is set from the value 1 so the run adds as little line height as possible
                // around the picture.
                FontSize fontSize1 = new FontSize() { Val = string.Format("{0}", UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(1d)) };
                runProperties1.FontSize = fontSize1;
                run1.Append(runProperties1);
                run1.Append(element);
                CurrentParagraph.Append(run1);
            }
        }

        /// <summary>
        /// Serializes the page section to an OpenXml-conform format. Do not use this function in your code.
        /// </summary>
        public OpenXmlElement Serialize()
        {
            // Returns the live paragraph rather than a copy, so later appends still change it, and
            // the OpenXml SDK refuses to append it to a second parent while it is attached to one.
            return this.CurrentParagraph;
        }
    }
}
