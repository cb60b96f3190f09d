/*
 * Turns one piece of text and its font into a DrawingML paragraph. Alignment and line spacing go
 * into the paragraph properties, and the content becomes a single run whose font properties come
 * from PropertyFont.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint.Properties;

public class PowerPointTextParagraph
{
    public PowerPointPropertyFont PropertyFont { get; set; }
    public string Content { get; set; }
    /// <summary>
    /// 1 means left, 2 center and 3 right; any other value, including the default 0, falls back to
    /// left.
    /// </summary>
    public int TextAlignment { get; set; }

    public PowerPointTextParagraph()
    {
        this.PropertyFont = new PowerPointPropertyFont();
    }
    public Paragraph Serialize()
    {
        var paragraph = new DocumentFormat.OpenXml.Drawing.Paragraph();

        TextAlignmentTypeValues textAlignmentType;
        switch (TextAlignment)
        {
            case 1:
                textAlignmentType = TextAlignmentTypeValues.Left;
                break;
            case 2:
                textAlignmentType = TextAlignmentTypeValues.Center;
                break;
            case 3:
                textAlignmentType = TextAlignmentTypeValues.Right;
                break;
            default:
                textAlignmentType = TextAlignmentTypeValues.Left;
                break;
        }
        var paragraphProperties = new DocumentFormat.OpenXml.Drawing.ParagraphProperties
        {
            Alignment = textAlignmentType
        };
        paragraph.Append(paragraphProperties);

        // LineSpacing definieren
        var lineSpacing = new DocumentFormat.OpenXml.Drawing.LineSpacing();
        // Line spacing is set as an exact SpacingPoints value taken from the font size converted
        // to int.
        var spacingPoints = new DocumentFormat.OpenXml.Drawing.SpacingPoints { Val = Convert.ToInt32(this.PropertyFont.FontSize) };
        lineSpacing.Append(spacingPoints);

        // LineSpacing zu ParagraphProperties hinzufügen
        paragraphProperties.Append(lineSpacing);

        // Null or empty Content yields a paragraph with properties but no run, which still takes
        // up a line in the text body.
        if (!string.IsNullOrEmpty(Content))
        {

            var run = new DocumentFormat.OpenXml.Drawing.Run();
            var runProperties = PropertyFont.CreatePowerPointFont();
            var text = new DocumentFormat.OpenXml.Drawing.Text();
            text.Text = Content;
            // Inside a run, the run properties must come before the text element, which matches
            // the append order here.
            run.Append(runProperties);
            run.Append(text);
            paragraph.Append(run);
        }
        return paragraph;
    }
}
