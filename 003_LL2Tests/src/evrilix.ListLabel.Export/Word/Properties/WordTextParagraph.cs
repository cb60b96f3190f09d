/*
 * Holds the text, font and line-spacing settings of one Word paragraph and turns them into Open
 * XML elements. Serialize builds a run that puts the font properties first and the text after
 * them. GetSpacingBetweenLines yields a spacing element only when a line spacing has been set.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;

namespace evrilix.ListLabel.Export.Word.Properties
{
    public class WordTextParagraph
    {
        private double _spacing;

        public WordTextParagraph()
        {
            PropertyFont = new WordPropertyFont();
            // The value -1 means no line spacing was set, which makes GetSpacingBetweenLines
            // return null.
            SpacingBetweenLines = -1;
            LineSpacingRuleExact = false;
        }

        public WordPropertyFont PropertyFont { get; set; }

        public string Content { get; set; }

        public int TextAlignment { get; set; }

        public double SpacingBetweenLines { get; set; }

        public bool LineSpacingRuleExact { get; set; }

        public double Spacing
        {
            get => _spacing;
            set => _spacing = value;
        }

        public SpacingBetweenLines GetSpacingBetweenLines()
        {
            // The point value is converted to twips for Line, and spacing before and after is
            // forced to zero.
            if (SpacingBetweenLines != -1)
            {
                return new SpacingBetweenLines
                {
                    Before = "0",
                    After = "0",
                    Line = UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(
                        UnitConverter.PointToTWIPS(SpacingBetweenLines)),
                    LineRule = LineSpacingRuleExact
                        ? LineSpacingRuleValues.Exact
                        : LineSpacingRuleValues.Auto
                };
            }

            return null;
        }

        public Run Serialize()
        {
            var run = new Run();
            if (PropertyFont != null)
            {
                // PrependChild keeps the run properties ahead of the text, the order Open XML
                // requires inside a run.
                run.PrependChild(PropertyFont.CreateFont());
            }

            var text = new Text
            {
                Text = Content,
                Space = SpaceProcessingModeValues.Preserve
            };

            run.Append(text);
            return run;
        }
    }
}
