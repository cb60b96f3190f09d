using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.Word.Properties
{
    /// <summary>
    /// Settings of a text area or a table text box: content, font, page, and how a table is placed
    /// and linked to other boxes.
    /// </summary>
    public sealed class WordTextAreaProperties : WordRectProperties
    {
        private AltChunk _altChunk;
        /// <summary>
        /// Gets or sets the content
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Font property
        /// </summary>
        public WordPropertyFont PropertyFont { get; set; }
        /// <summary>
        /// Page number
        /// </summary>
        public uint PageNumber { get; set; }
        /// <summary>
        /// LinkMode true or false
        /// </summary>
        public bool LinkMode { get; set; }
        /// <summary>
        /// Shall the table be floating or embedded. Floating tables are layouted with word
        /// and wont move the following objects down, because they are layered above objects.
        /// Keep in mind that the frames still need space in the row they reside in.
        /// 
        /// Embedded tables are integrated in the document structure and will shift the following
        /// objects down like inline text would do. This is the default, but there are some issues
        /// with the layout and the "autofit" feature is lost.
        /// 
        /// FloatingTables are implemented as an alternative chunk because no means are available by the documentformat code to create
        /// tables that use floating table properties directly.
        /// </summary>
        public bool FloatingTableMode { get; set; }
        /// <summary>
        /// ReportContainerId
        /// </summary>
        public string ReportContainerId { get; set; }
        /// <summary>
        /// AltChunk from this textarea
        /// </summary>
        public AltChunk AltChunk { get => _altChunk; set => _altChunk = value; }
        /// <summary>
        /// Generates an new Textbox properties object
        /// </summary>
        public WordTextAreaProperties()
        {
            this.LinkMode = false;
            // AddTable overwrites this from its floatingTableMode argument, so the default only
            // holds for areas that AddTable does not create.
            this.FloatingTableMode = true; // Use floating tables with altchunk by default
            this.PropertyFont = new WordPropertyFont();
        }

        public override OpenXmlElement Serialize()
        {
            // Nothing area specific is added here. The paragraphs are serialized separately
            // through the methods below.
            return base.Serialize();
        }

        public List<OpenXmlElement> SerializeParagraphContents()
        {
            // Wraps all paragraphs in one TextBoxInfo2 element.
            return this.Paragraphs.Serialize();
        }

        /// <summary>
        /// Serialization of all paragraphs can be called without an Table ID, because there is no link between Table and Textbox
        /// </summary>
        public Tuple<OpenXmlElement, TextBoxContent> SerializeAlternateChunk()
        {
            // Passes 0, so the TextBoxInfo2 gets no Id at all.
            return this.Paragraphs.TextboxContentSerialize(0);
        }

        /// <summary>
        /// Serialization of table textboxes. We need the table id to know which table belongs to which textbox and vice versa
        /// Embedded textboxes are marked with "-1"
        /// </summary>
        public Tuple<OpenXmlElement,TextBoxContent> SerializeTableTextBoxObject(int tableID)
        {
            // A positive tableID becomes the box Id. The -1 of embedded boxes, like any value up
            // to 0, leaves it unset.
            return this.Paragraphs.TextboxContentSerialize(tableID);
        }
    }
}
