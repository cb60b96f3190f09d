/*
 * Turns a list of WordTextParagraph items into Word paragraphs, either wrapped in a text box
 * content element or as loose paragraphs for a table cell. The list starts with one empty
 * placeholder paragraph, so serializing an untouched instance still yields a paragraph. The first
 * AddParagraph call clears that placeholder before adding. GenerateParagraph builds each item's
 * paragraph for both public serializers, choosing line spacing, justification and paragraph mark
 * formatting.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public class WordPropertyParagraphs
{
    private bool _initialized;

    private List<WordTextParagraph> paragraphList { get; set; }

    public double LineSpacingInPoints { get; set; }

    public bool UseAutoModeForLineSpacing { get; set; }

    public WordPropertyParagraphs()
    {
        paragraphList = new List<WordTextParagraph>();
        paragraphList.Add(new WordTextParagraph());
        UseAutoModeForLineSpacing = false;
        LineSpacingInPoints = -1;
    }

    /// <summary>
    /// The placeholder is counted too, so this is 1 before any paragraph is added.
    /// </summary>
    public long Count => paragraphList.Count;

    public void AddParagraph(WordTextParagraph paragraph)
    {
        if (!_initialized)
        {
            paragraphList.Clear();
            _initialized = true;
        }

        paragraphList.Add(paragraph);
    }

    public List<OpenXmlElement> TableSerializeParagraph()
    {
        return Serialize(true);
    }

    public List<OpenXmlElement> Serialize()
    {
        return Serialize(false);
    }

    /// <summary>
    /// Text box mode nests all paragraphs in TextBoxContent inside TextBoxInfo2 and returns that
    /// single element. Table mode returns the paragraphs themselves.
    /// </summary>
    private List<OpenXmlElement> Serialize(bool tableMode)
    {
        if (!tableMode)
        {
            var textboxInfo = new TextBoxInfo2();
            var textBoxContent = new TextBoxContent();

            foreach (var item in paragraphList)
            {
                textBoxContent.Append(GenerateParagraph(item));
            }

            textboxInfo.Append(textBoxContent);
            return new List<OpenXmlElement> { textboxInfo };
        }
        else
        {
            var paragraphs = new List<OpenXmlElement>();
            foreach (var item in paragraphList)
            {
                paragraphs.Add(GenerateParagraph(item));
            }
            return paragraphs;
        }
    }

    private OpenXmlElement GenerateParagraph(WordTextParagraph item)
    {
        var paragraph = new Paragraph();

        var paragraphProperties = new DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties();

        var spacingBetweenLines = item.GetSpacingBetweenLines();

        // Spacing supplied by the item wins. Otherwise an empty paragraph gets a line of at least
        // 20 twips, one point, and a filled one uses LineSpacingInPoints converted with
        // PointToTWIPS, as Exact or Auto.
        if (spacingBetweenLines == null)
        {
            if (string.IsNullOrEmpty(item.Content))
            {
                spacingBetweenLines = new SpacingBetweenLines
                {
                    Before = "0",
                    After = "0",
                    Line = "20",
                    LineRule = LineSpacingRuleValues.AtLeast
                };
            }
            else
            {
                spacingBetweenLines = new SpacingBetweenLines
                {
                    Before = "0",
                    After = "0",
                    Line = UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.PointToTWIPS(LineSpacingInPoints)),
                    LineRule = this.UseAutoModeForLineSpacing ? LineSpacingRuleValues.Auto : LineSpacingRuleValues.Exact
                };
            }
        }

        if (spacingBetweenLines != null)
            paragraphProperties.Append(spacingBetweenLines);

        var justification = new Justification();
        // Codes 1, 2, 3 and 5 map to left, center, right and justified; 4 and any other value fall
        // back to left.
        switch (item.TextAlignment)
        {
            case 1:
                justification.Val = JustificationValues.Left;
                break;
            case 2:
                justification.Val = JustificationValues.Center;
                break;
            case 3:
                justification.Val = JustificationValues.Right;
                break;
            case 5:
                justification.Val = JustificationValues.Both;
                break;
            default:
                justification.Val = JustificationValues.Left;
                break;
        }
        paragraphProperties.Append(justification);

        // The mark of an empty paragraph is set to size 4 half-points, which is 2 points, so a
        // blank line takes little height.
        if (string.IsNullOrEmpty(item.Content))
        {
            var paragraphMarkRunProperties = new ParagraphMarkRunProperties();
            var fontSize = new FontSize { Val = "4" };
            var fontSizeComplexScript = new FontSizeComplexScript { Val = "4" };
            paragraphMarkRunProperties.Append(fontSize);
            paragraphMarkRunProperties.Append(fontSizeComplexScript);
            paragraphProperties.Append(paragraphMarkRunProperties);
            paragraph.Append(paragraphProperties);
        }
        else
        {
            // Any non-zero item Spacing writes the same fixed -20 twips on the paragraph mark, not
            // the item's own value.
            if (item.Spacing != 0)
            {
                var paragraphSpacing = new ParagraphMarkRunProperties();
                var spacing = new Spacing { Val = -20 };
                paragraphSpacing.Append(spacing);
                paragraphProperties.Append(paragraphSpacing);
            }
            // Properties are appended before the runs because a paragraph's properties must be its
            // first child.
            paragraph.Append(paragraphProperties);
            paragraph.Append(item.Serialize());
        }

        return paragraph;
    }

    /// <summary>
    /// Returns the wrapper together with its empty inner content, so a caller can fill the content
    /// after placing the wrapper. The id is set only for a positive tableID, and the ushort cast
    /// keeps only the low 16 bits of larger values.
    /// </summary>
    public Tuple<OpenXmlElement, TextBoxContent> TextboxContentSerialize(int tableID)
    {
        var textboxInfo = new TextBoxInfo2();
        if (tableID > 0)
            textboxInfo.Id = (ushort)tableID;

        var textBoxContent = new TextBoxContent();

        textboxInfo.Append(textBoxContent);
        return new Tuple<OpenXmlElement, TextBoxContent>(textboxInfo, textBoxContent);
    }
}
