/*
 * Builds the Word drawing-shape element for an exported text area with the Open XML SDK. The shape
 * is assembled as non-visual properties, then the shape properties from Properties.Serialize(),
 * then the text content, and last the text body settings. The content is one of three kinds:
 * paragraph contents, an alternate chunk placed inside a text-box container, or a reference to
 * another linked text box by id and sequence. GenerateTableContent builds the same shell but hands
 * the inner TextBoxContent back to the caller to fill. Serialize is only a pass-through to
 * GenerateObject.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using D = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using WP = DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word
{
    public class WordTextArea : WordObject
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so Properties is never null on an
        /// instance built through it.
        /// </summary>
        private evrilix.ListLabel.Export.Word.Properties.WordTextAreaProperties _properties;
        private bool _isTableMode;
        /// <summary>
        /// Passed only to SerializeTableTextBoxObject by GenerateTableContent; it stays 0 unless
        /// set.
        /// </summary>
        private int _tableID;

        /// <summary>
        /// Chooses the content branch in GenerateObject: when true, no own text is written, only a
        /// link to another text box.
        /// </summary>
        private bool _linkedTextBox;
        /// <summary>
        /// Together with _linkTextBoxSequence, this is cast to UInt16 when written, so in an
        /// unchecked context a value above 65535 wraps, e.g. 65536 becomes 0.
        /// </summary>
        private int _parentLinkTextBox;
        private int _linkTextBoxSequence;

        public evrilix.ListLabel.Export.Word.Properties.WordTextAreaProperties Properties
        {
            get
            {
                return _properties;
            }
        }

        public bool IsTableMode
        {
            get
            {
                return _isTableMode;
            }
            set
            {
                _isTableMode = value;
            }
        }

        public bool LinkedTextBox
        {
            get
            {
                return _linkedTextBox;
            }
            set
            {
                _linkedTextBox = value;
            }
        }

        public int ParentLinkTextBox
        {
            get
            {
                return _parentLinkTextBox;
            }
            set
            {
                _parentLinkTextBox = value;
            }
        }

        public int LinkTextBoxSequence
        {
            get
            {
                return _linkTextBoxSequence;
            }
            set
            {
                _linkTextBoxSequence = value;
            }
        }

        public int TableID
        {
            get
            {
                return _tableID;
            }
            set
            {
                _tableID = value;
            }
        }

        /// <summary>
        /// IsTableMode and LinkedTextBox start false, so a new instance writes its own paragraph
        /// contents unless changed.
        /// </summary>
        public WordTextArea()
        {
            _properties = new evrilix.ListLabel.Export.Word.Properties.WordTextAreaProperties();
            _isTableMode = false;
            _linkedTextBox = false;
        }

        public OpenXmlElement Serialize()
        {
            return this.GenerateObject();
        }

        /// <summary>
        /// Children are appended in the sequence the shape element expects; moving an Append may
        /// give a document Word refuses to open.
        /// </summary>
        public override OpenXmlElement GenerateObject()
        {
            DW.WordprocessingShape result = new DW.WordprocessingShape();

            DW.NonVisualDrawingShapeProperties nonVisualDrawingShapeProperties = new DW.NonVisualDrawingShapeProperties();

            // Body settings: zero insets on all sides, one column, top anchoring, horizontal text,
            // square wrap, and text allowed to overflow the shape in both directions.
            DW.TextBodyProperties textBodyProperties1 = new DW.TextBodyProperties() { Rotation = 0, UseParagraphSpacing = false, VerticalOverflow = D.TextVerticalOverflowValues.Overflow, HorizontalOverflow = D.TextHorizontalOverflowValues.Overflow, Vertical = D.TextVerticalValues.Horizontal, Wrap = D.TextWrappingValues.Square, LeftInset = 0, TopInset = 0, RightInset = 0, BottomInset = 0, ColumnCount = 1, ColumnSpacing = 0, RightToLeftColumns = false, FromWordArt = false, Anchor = D.TextAnchoringTypeValues.Top, AnchorCenter = false, ForceAntiAlias = false, CompatibleLineSpacing = true };
            // A preset warp of no shape with an empty adjust list keeps the text unwarped, and
            // NoAutoFit stops the shape from resizing to its text.
            D.PresetTextWarp presetTextWarp1 = new D.PresetTextWarp() { Preset = D.TextShapeValues.TextNoShape };
            D.AdjustValueList adjustValueList1 = new D.AdjustValueList();
            presetTextWarp1.Append(adjustValueList1);
            D.NoAutoFit noAutoFit1 = new D.NoAutoFit();

            textBodyProperties1.Append(presetTextWarp1);
            textBodyProperties1.Append(noAutoFit1);

            result.Append(nonVisualDrawingShapeProperties);
            result.Append(this.Properties.Serialize());

            if (!LinkedTextBox)
            {
                // Without an AltChunk the paragraphs from Properties are written directly into the
                // shape.
                if (Properties.AltChunk == null)
                    result.Append(Properties.SerializeParagraphContents());
                else
                {
                    // Item2 is the inner container that receives the AltChunk; Item1 is the outer
                    // element that goes into the shape.
                    var textBox = Properties.SerializeAlternateChunk();
                    textBox.Item2.Append(Properties.AltChunk);
                    result.Append(textBox.Item1);
                }
            }
            else
            {
                // The linked box holds no text of its own; Id names the parent box, and Sequence
                // gives this box's position in the chain.
                DW.LinkedTextBox linkedTextBox = new DW.LinkedTextBox
                {
                    Id = (UInt16)(this._parentLinkTextBox),
                    Sequence = (UInt16)(this._linkTextBoxSequence),
                };

                result.Append(linkedTextBox);
            }

            // Body properties go last, after whichever content branch ran.
            result.Append(textBodyProperties1);

            return result;
        }

        /// <summary>
        /// Same shape as GenerateObject, but the content always comes from the table text box, and
        /// no AltChunk or link branch is used.
        /// </summary>
        public Tuple<DW.WordprocessingShape, TextBoxContent> GenerateTableContent()
        {
            Tuple<DW.WordprocessingShape, TextBoxContent> result;
            DW.WordprocessingShape wordprocessingShape1 = new DW.WordprocessingShape();

            DW.NonVisualDrawingShapeProperties nonVisualDrawingShapeProperties = new DW.NonVisualDrawingShapeProperties();

            DW.TextBodyProperties textBodyProperties1 = new DW.TextBodyProperties() { Rotation = 0, UseParagraphSpacing = false, VerticalOverflow = D.TextVerticalOverflowValues.Overflow, HorizontalOverflow = D.TextHorizontalOverflowValues.Overflow, Vertical = D.TextVerticalValues.Horizontal, Wrap = D.TextWrappingValues.Square, LeftInset = 0, TopInset = 0, RightInset = 0, BottomInset = 0, ColumnCount = 1, ColumnSpacing = 0, RightToLeftColumns = false, FromWordArt = false, Anchor = D.TextAnchoringTypeValues.Top, AnchorCenter = false, ForceAntiAlias = false, CompatibleLineSpacing = true };
            D.PresetTextWarp presetTextWarp1 = new D.PresetTextWarp() { Preset = D.TextShapeValues.TextNoShape };
            D.AdjustValueList adjustValueList1 = new D.AdjustValueList();
            presetTextWarp1.Append(adjustValueList1);
            D.NoAutoFit noAutoFit1 = new D.NoAutoFit();

            textBodyProperties1.Append(presetTextWarp1);
            textBodyProperties1.Append(noAutoFit1);
            wordprocessingShape1.Append(nonVisualDrawingShapeProperties);
            wordprocessingShape1.Append(this.Properties.Serialize());

            // Item1 is appended into the shape while Item2, the TextBoxContent, is returned still
            // reachable, so the caller can append table content after this method returns.
            var textBox = this.Properties.SerializeTableTextBoxObject(this._tableID);
            wordprocessingShape1.Append(textBox.Item1);
            wordprocessingShape1.Append(textBodyProperties1);
            result = new Tuple<DW.WordprocessingShape, TextBoxContent>(wordprocessingShape1, textBox.Item2);
            return result;
        }
    }
}
