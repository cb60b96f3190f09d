using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word
{
    public class WordPageBreak : WordObject
    {
        /// <summary>
        /// Creates a new instance of WordPageBreak
        /// </summary>
        public WordPageBreak()
        {
        }

        /// <summary>
        /// Serializes the Page Break to an OpenXml-conform format. Do not use this function in your code.
        /// </summary>
        public OpenXmlElement Serialize()
        {
            // A page break is a break of type page wrapped in a run. It belongs inside a
            // paragraph, not in a drawing shape.
            DocumentFormat.OpenXml.Wordprocessing.Run run1 = new DocumentFormat.OpenXml.Wordprocessing.Run();
            DocumentFormat.OpenXml.Wordprocessing.Break break1 = new DocumentFormat.OpenXml.Wordprocessing.Break() { Type = BreakValues.Page };
            run1.Append(break1);
            return run1;
        }

        public override OpenXmlElement GenerateObject()
        {
            // Page breaks come only from Serialize.
            throw new NotImplementedException("Not supported by WordPageBreak");
        }
    }
}
