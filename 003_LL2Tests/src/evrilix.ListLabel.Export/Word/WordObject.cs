using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;
using NonVisualDrawingShapeProperties = DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties;

using evrilix.ListLabel.Export.Word.Properties;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// Represents an object that can be exported to an OpenXml document.
    /// </summary>
    public abstract class WordObject
    {
        /// <summary>
        /// Builds a new element tree on every call. An OpenXmlElement can have only one parent, so
        /// each result is appended once. WordPageBreak throws here, so its output comes from
        /// Serialize.
        /// </summary>
        public abstract OpenXmlElement GenerateObject();

        public WordObject()
        {
        }
    }

    /// <summary>
    /// Represents the drawing of a rectangle in an OpenXml document.
    /// </summary>
    public class WordRect : WordObject
    {
        /// <summary>
        /// Gets the properties for this rectangle
        /// <seealso cref="evrilix.ListLabel.Export.Word.Properties.WordRectProperties"/>
        /// </summary>
        public WordRectProperties Properties { get { return _properties; } }

        /// <summary>
        /// Creates a new instance of WordRect
        /// </summary>
        public WordRect()
        {
            // Created once per shape and exposed by reference. Values set through Properties are
            // read only when GenerateObject runs.
            _properties = new WordRectProperties();
        } 

        /// <summary>
        /// Serializes the rectangle to an OpenXml-conform format. Do not use this function in your code.
        /// </summary>
        public OpenXmlElement Serialize()
        {
            // Each call returns a separate tree, so calling it twice gives two independent
            // elements.
            return this.GenerateObject();
        }

        public override OpenXmlElement GenerateObject()
        {
            WordprocessingShape wordprocessingShape1 = new WordprocessingShape();
            NonVisualDrawingShapeProperties nonVisualDrawingShapeProperties1 = new NonVisualDrawingShapeProperties();
            // Insets are in EMU, at 914400 per inch: 91440 gives 0.1 inch left and right, and
            // 45720 gives 0.05 inch top and bottom. Text overflows the shape instead of being
            // clipped.
            TextBodyProperties textBodyProperties1 = new TextBodyProperties() { Rotation = 0, UseParagraphSpacing = false, VerticalOverflow = TextVerticalOverflowValues.Overflow, HorizontalOverflow = TextHorizontalOverflowValues.Overflow, Vertical = TextVerticalValues.Horizontal, Wrap = TextWrappingValues.Square, LeftInset = 91440, TopInset = 45720, RightInset = 91440, BottomInset = 45720, ColumnCount = 1, ColumnSpacing = 0, RightToLeftColumns = false, FromWordArt = false, Anchor = TextAnchoringTypeValues.Top, AnchorCenter = false, ForceAntiAlias = false, CompatibleLineSpacing = true };
            PresetTextWarp presetTextWarp1 = new PresetTextWarp() { Preset = TextShapeValues.TextNoShape };
            AdjustValueList adjustValueList1 = new AdjustValueList();

            // The adjust list stays empty because textNoShape applies no warp and takes no adjust
            // values.
            presetTextWarp1.Append(adjustValueList1);
            // NoAutoFit keeps the shape size fixed however much text it holds.
            NoAutoFit noAutoFit1 = new NoAutoFit();

            textBodyProperties1.Append(presetTextWarp1);
            textBodyProperties1.Append(noAutoFit1);

            // The shape schema fixes the child order: non-visual properties first, then the
            // element from Properties.Serialize(), then the body properties. Any other order
            // breaks that sequence.
            wordprocessingShape1.Append(nonVisualDrawingShapeProperties1);
            wordprocessingShape1.Append(this.Properties.Serialize());
            wordprocessingShape1.Append(textBodyProperties1);

            return wordprocessingShape1;
        }
        WordRectProperties _properties;
    }

    /// <summary>
    /// Represents the drawing of a line in an OpenXml document.
    /// </summary>
    public class WordLine : WordObject
    {
        WordLineProperties _properties;

        /// <summary>
        /// Gets the properties of the line.
        /// <seealso cref="evrilix.ListLabel.Export.Word.Properties.WordLineProperties"/>
        /// </summary>
        public WordLineProperties Properties { get { return _properties; } }

        /// <summary>
        /// Creates a new instance of WordLine
        /// </summary>
        public WordLine()
        {
            _properties = new WordLineProperties();
        } 

        /// <summary>
        /// Serializes the line to an OpenXml-conform format. Do not use this function in your code.
        /// </summary>
        public OpenXmlElement Serialize()
        {
            return this.GenerateObject();
        }

        /// <summary>
        /// Same structure and body settings as WordRect.GenerateObject. Only the properties object
        /// appended second differs.
        /// </summary>
        public override OpenXmlElement GenerateObject()
        {
            WordprocessingShape wordprocessingShape1 = new WordprocessingShape();
            NonVisualDrawingShapeProperties nonVisualDrawingShapeProperties1 = new NonVisualDrawingShapeProperties();
            TextBodyProperties textBodyProperties1 = new TextBodyProperties() { Rotation = 0, UseParagraphSpacing = false, VerticalOverflow = TextVerticalOverflowValues.Overflow, HorizontalOverflow = TextHorizontalOverflowValues.Overflow, Vertical = TextVerticalValues.Horizontal, Wrap = TextWrappingValues.Square, LeftInset = 91440, TopInset = 45720, RightInset = 91440, BottomInset = 45720, ColumnCount = 1, ColumnSpacing = 0, RightToLeftColumns = false, FromWordArt = false, Anchor = TextAnchoringTypeValues.Top, AnchorCenter = false, ForceAntiAlias = false, CompatibleLineSpacing = true };
            PresetTextWarp presetTextWarp1 = new PresetTextWarp() { Preset = TextShapeValues.TextNoShape };
            AdjustValueList adjustValueList1 = new AdjustValueList();

            presetTextWarp1.Append(adjustValueList1);
            NoAutoFit noAutoFit1 = new NoAutoFit();

            textBodyProperties1.Append(presetTextWarp1);
            textBodyProperties1.Append(noAutoFit1);

            wordprocessingShape1.Append(nonVisualDrawingShapeProperties1);
            wordprocessingShape1.Append(this.Properties.Serialize());
            wordprocessingShape1.Append(textBodyProperties1);

            return wordprocessingShape1;
        }
    }

    /// <summary>
    /// Represents the drawing of an ellipse in an OpenXml document.
    /// </summary>
    public class WordOval : WordObject
    {
        WordOvalProperties _properties;

        /// <summary>
        /// Gets the properties of the oval. 
        /// <seealso cref="evrilix.ListLabel.Export.Word.Properties.WordOvalProperties"/>
        /// </summary>
        public WordOvalProperties Properties { get { return _properties; } }

        /// <summary>
        /// Creates a new instance of WordOval
        /// </summary>
        public WordOval()
        {
            _properties = new WordOvalProperties();
        } 

        /// <summary>
        /// Serializes the Oval to an OpenXml-conform format. Do not use this function in your code.
        /// </summary>
        public OpenXmlElement Serialize()
        {
            return this.GenerateObject();
        }

        /// <summary>
        /// Same structure and body settings as WordRect.GenerateObject. Only the properties object
        /// appended second differs.
        /// </summary>
        public override OpenXmlElement GenerateObject()
        {
            WordprocessingShape wordprocessingShape1 = new WordprocessingShape();
            NonVisualDrawingShapeProperties nonVisualDrawingShapeProperties1 = new NonVisualDrawingShapeProperties();
            TextBodyProperties textBodyProperties1 = new TextBodyProperties() { Rotation = 0, UseParagraphSpacing = false, VerticalOverflow = TextVerticalOverflowValues.Overflow, HorizontalOverflow = TextHorizontalOverflowValues.Overflow, Vertical = TextVerticalValues.Horizontal, Wrap = TextWrappingValues.Square, LeftInset = 91440, TopInset = 45720, RightInset = 91440, BottomInset = 45720, ColumnCount = 1, ColumnSpacing = 0, RightToLeftColumns = false, FromWordArt = false, Anchor = TextAnchoringTypeValues.Top, AnchorCenter = false, ForceAntiAlias = false, CompatibleLineSpacing = true };
            PresetTextWarp presetTextWarp1 = new PresetTextWarp() { Preset = TextShapeValues.TextNoShape };
            AdjustValueList adjustValueList1 = new AdjustValueList();

            presetTextWarp1.Append(adjustValueList1);
            NoAutoFit noAutoFit1 = new NoAutoFit();

            textBodyProperties1.Append(presetTextWarp1);
            textBodyProperties1.Append(noAutoFit1);

            wordprocessingShape1.Append(nonVisualDrawingShapeProperties1);
            wordprocessingShape1.Append(this.Properties.Serialize());
            wordprocessingShape1.Append(textBodyProperties1);

            return wordprocessingShape1;
        }
    }
}
