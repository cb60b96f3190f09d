/*
 * Embeds an image file in the Word package and builds the DrawingML that shows it. Serialize
 * places it floating at an absolute page position; SerializeTable places it inline in a paragraph
 * for a table cell. Both paths finish through AppendPicture, which adds a new image part, copies
 * the file into it, and appends the trailing children the drawing needs. Properties must hold the
 * MainDocumentPart, file name, position and stroke before either method runs.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using evrilix.ListLabel.Export.Word.Properties;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// A picture: its image part in the document and its drawing, anchored on the page or inline in a cell.
    /// </summary>
    public class WordImage
    {
        public WordPropertiesImage Properties { get; private set; }

        public uint PageNumber { get; set; }

        public bool InTable { get; set; }

        public WordImage()
        {
            Properties = new WordPropertiesImage();
        }

        // Drawing anchored at the position on the page
        public OpenXmlElement Serialize()
        {
            DW.Anchor anchor = new DW.Anchor() { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U, SimplePos = false, RelativeHeight = 0U, BehindDoc = false, Locked = false, LayoutInCell = true, AllowOverlap = true };
            anchor.Append(new DW.SimplePosition() { X = 0L, Y = 0L });
            // Both offsets are measured from the page edge, not the margins.
            // RoundValueAndSetCorrectDecimalDelimiter supplies the text a PositionOffset holds.
            anchor.Append(new DW.HorizontalPosition(new DW.PositionOffset(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(Properties.Position.GetLeft()))) { RelativeFrom = DW.HorizontalRelativePositionValues.Page });
            anchor.Append(new DW.VerticalPosition(new DW.PositionOffset(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(Properties.Position.GetTop()))) { RelativeFrom = DW.VerticalRelativePositionValues.Page });
            anchor.Append(Properties.Position.GetExtent());
            anchor.Append(new DW.EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L });
            anchor.Append(new DW.WrapNone());
            // AppendPicture runs last because docPr, cNvGraphicFramePr and graphic must follow the
            // wrap element in an anchor.
            AppendPicture(anchor);

            return new Drawing(anchor);
        }

        // Paragraph with the picture inline, for a table cell
        public OpenXmlElement SerializeTable()
        {
            // An inline drawing flows with the cell's text, so it takes no position or wrap; only
            // the extent and effect extent precede the picture.
            DW.Inline inline = new DW.Inline() { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
            inline.Append(Properties.Position.GetExtent());
            inline.Append(new DW.EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L });
            AppendPicture(inline);

            return new Paragraph(new Run(new Drawing(inline)));
        }

        private void AppendPicture(OpenXmlCompositeElement drawing)
        {
            string name = Path.GetFileName(Properties.FileName);
            // The same id goes into both docPr and the picture's cNvPr.
            uint id = WordExport.UniqueID;

            // Each call adds another image part and reads the file again, so serializing one image
            // twice embeds it twice. File.OpenRead throws for a missing file, and that exception
            // propagates to the caller.
            ImagePart imagePart = Properties.MainDocumentPart.AddImagePart(GetContentType(Properties.FileName));
            using (FileStream stream = File.OpenRead(Properties.FileName))
            {
                imagePart.FeedData(stream);
            }
            string relationshipId = Properties.MainDocumentPart.GetIdOfPart(imagePart);

            PIC.ShapeProperties shapeProperties = new PIC.ShapeProperties(Properties.Position.GetTransformForImage(), new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle });
            // A stroke weight below 1 draws no outline. Otherwise, the weight, rounded by
            // Convert.ToInt32, becomes the outline width.
            if (Properties.StrokeWeight >= 1)
            {
                shapeProperties.Append(new A.Outline(new A.SolidFill(new A.RgbColorModelHex() { Val = Properties.StrokeColor.ToString(false) })) { Width = Convert.ToInt32(Properties.StrokeWeight) });
            }

            PIC.Picture picture = new PIC.Picture(
                new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties() { Id = id, Name = name }, new PIC.NonVisualPictureDrawingProperties()),
                new PIC.BlipFill(new A.Blip() { Embed = relationshipId }, new A.Stretch(new A.FillRectangle())),
                shapeProperties);

            drawing.Append(new DW.DocProperties() { Id = id, Name = string.Format("Picture {0}", id) });
            // NoChangeAspect keeps the aspect ratio locked when the picture is resized in Word.
            drawing.Append(new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks() { NoChangeAspect = true }));
            drawing.Append(new A.Graphic(new A.GraphicData(picture) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }));
        }

        private static string GetContentType(string fileName)
        {
            // The extension is compared in lower case, so Logo.JPG gives image/jpeg. A .png, an
            // unlisted extension or no extension falls back to image/png.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".gif":
                    return "image/gif";
                case ".bmp":
                    return "image/bmp";
                case ".emf":
                    return "image/x-emf";
                case ".wmf":
                    return "image/x-wmf";
                case ".tif":
                case ".tiff":
                    return "image/tiff";
                default:
                    return "image/png";
            }
        }
    }
}
