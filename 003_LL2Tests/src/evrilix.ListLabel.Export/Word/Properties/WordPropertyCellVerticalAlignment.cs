/*
 * Maps a cell's vertical alignment choice onto a TableCellVerticalAlignment element, or onto
 * nothing when no choice is made.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public sealed class WordPropertyCellVerticalAlignment : IWordProperty
{
    /// <summary>
    /// None is the default set by the constructor. It means no alignment element is written and the
    /// cell gets Word's default alignment.
    /// </summary>
    public enum AlignmentValues
    {
        None,
        Top,
        Center,
        Bottom,
    }

    public AlignmentValues AlignmentValue { get; set; }

    public WordPropertyCellVerticalAlignment()
    {
        AlignmentValue = AlignmentValues.None;
    }

    /// <summary>
    /// Returns null for None, so callers must check the result before appending it.
    /// </summary>
    public OpenXmlElement? Serialize()
    {
        if (AlignmentValue != AlignmentValues.None)
        {
            var alignment = new TableCellVerticalAlignment();
            switch (AlignmentValue)
            {
                case AlignmentValues.Top:
                    alignment.Val = TableVerticalAlignmentValues.Top;
                    break;
                case AlignmentValues.Center:
                    alignment.Val = TableVerticalAlignmentValues.Center;
                    break;
                case AlignmentValues.Bottom:
                    alignment.Val = TableVerticalAlignmentValues.Bottom;
                    break;
            }

            return alignment;
        }

        return null;
    }
}
