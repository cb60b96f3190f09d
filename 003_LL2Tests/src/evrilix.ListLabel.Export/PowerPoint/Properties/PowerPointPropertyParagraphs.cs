/*
 * Collects the paragraphs of one PowerPoint text area and serializes them into an Open XML text
 * body. A new instance holds one default paragraph, so an empty text area still serializes with a
 * paragraph; the first AddParagraph call removes it and later calls append. Serialize builds the
 * presentation text body with zero insets and maps Rotation to vertical text. TableSerialize
 * builds a DrawingML text body with default body properties and ignores Rotation.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;

namespace evrilix.ListLabel.Export.PowerPoint.Properties;

public class PowerPointPropertyParagraphs
{
    /// <summary>
    /// Set by the first AddParagraph call; after that the list holds only paragraphs the caller
    /// added.
    /// </summary>
    private bool _initialized = false;
    /// <summary>
    /// Given in degrees; Serialize maps only 90, 180 and 270, so any other value writes no Vertical
    /// attribute.
    /// </summary>
    public int Rotation = 0;
    private List<PowerPointTextParagraph> paragraphList { get; set; }

    public PowerPointPropertyParagraphs()
    {
        this.paragraphList = [];
        // This is a placeholder: with no AddParagraph call, the serializers emit exactly this one
        // paragraph, which has no Content and therefore no run.
        paragraphList.Add(new PowerPointTextParagraph());
    }

    public void AddParagraph(PowerPointTextParagraph paragraph)
    {
        if (!_initialized)
        {
            // Leere den vorinitialisierten Inhalt, damit wir mit einer leeren Liste starten.
            this.paragraphList.Clear();
            _initialized = true;
        }

        this.paragraphList.Add(paragraph);
    }
    public OpenXmlCompositeElement Serialize()
    {

        var textBody = new DocumentFormat.OpenXml.Presentation.TextBody();
        // Zero insets replace the DrawingML default text margins, so text starts at the shape
        // edges.
        var bodyProperties = new DocumentFormat.OpenXml.Drawing.BodyProperties
        {
            LeftInset = 0,
            TopInset = 0,
            RightInset = 0,
            BottomInset = 0,
        };
        if (Rotation != 0)
        {
            switch (Rotation)
            {
                case 90:
                    // 90 maps to Vertical270 and 270 maps to Vertical, so the two rotations turn
                    // text in opposite directions; 180 writes plain horizontal text.
                    bodyProperties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Vertical270;
                    break;
                case 180:
                    bodyProperties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Horizontal;
                    break;
                case 270:
                    bodyProperties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Vertical;
                    break;
            }
        }
        var listStyle = new DocumentFormat.OpenXml.Drawing.ListStyle();
        // Body properties and the list style must come before the paragraphs in a text body, so
        // they are appended first.
        textBody.Append(bodyProperties);
        textBody.Append(listStyle);
        if (paragraphList.Count > 0)
        {
            // FontSize is in hundredths of a point, so 100 gives each end-of-paragraph mark a size
            // of 1 pt.
            var endParagraphRunProperties = new DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties
            {
                Language = "de-DE",
                FontSize = 100,
                Bold = false,
                Italic = false,
                Underline = DocumentFormat.OpenXml.Drawing.TextUnderlineValues.None,
                Dirty = false
            };

            // Iteriere über jeden PowerPointTextParagraph und serialisiere ihn
            foreach (var paragraph in paragraphList)
            {
                // Each paragraph gets its own deep clone because an Open XML element can have only
                // one parent, and appending the same instance twice would throw. Appended after
                // Serialize, the mark follows the run, where the schema expects it.
                var p = paragraph.Serialize();

                // Append the cloned endParagraphRunProperties to each paragraph
                p.Append(endParagraphRunProperties.CloneNode(true));

                textBody.Append(p);
            }
        }
        return textBody;
    }
    public OpenXmlCompositeElement TableSerialize()
    {
        // Table cells use the DrawingML txBody, so this variant keeps default body properties and
        // no rotation; the paragraph loop below matches Serialize.
        var textBody = new DocumentFormat.OpenXml.Drawing.TextBody();
        var bodyProperties = new DocumentFormat.OpenXml.Drawing.BodyProperties();
        var listStyle = new DocumentFormat.OpenXml.Drawing.ListStyle();
        textBody.Append(bodyProperties);
        textBody.Append(listStyle);
        if (paragraphList.Count > 0)
        {
            var endParagraphRunProperties = new DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties
            {
                Language = "de-DE",
                FontSize = 100,
                Bold = false,
                Italic = false,
                Underline = DocumentFormat.OpenXml.Drawing.TextUnderlineValues.None,
                Dirty = false
            };

            // Iteriere über jeden PowerPointTextParagraph und serialisiere ihn
            foreach (var paragraph in paragraphList)
            {
                var p = paragraph.Serialize();

                // Append the cloned endParagraphRunProperties to each paragraph
                p.Append(endParagraphRunProperties.CloneNode(true));

                textBody.Append(p);
            }
        }
        return textBody;
    }


}
