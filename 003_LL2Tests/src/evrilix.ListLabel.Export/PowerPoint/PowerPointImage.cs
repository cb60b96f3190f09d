/*
 * Turns an image file into slide markup in one of two forms: a standalone Picture for the slide,
 * or a DrawingML BlipFill that PowerPointCell.AddImageToCell stores and later places into table
 * cell properties. Serialize and TableSerialize each build a blip that points at an embed id, then
 * call AddImageToSlidePart, which adds an ImagePart under that same id and copies the file named
 * by Properties.FileName into it. The id is derived from the slide part's current image part
 * count, so each call on the same SlidePart takes the next number. Offset, when set, only affects
 * the table form.
 */
using System.IO;
using System.Linq;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering an image.
    /// </summary>
    public class PowerPointImage
    {
        private PowerPointPropertiesImage _propertiesImage;

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        /// <value>
        /// The offset.
        /// </value>
        public PowerPointPropertyOffset Offset { get; set; }

        /// <summary>
        /// Gets the properties of the image.
        /// </summary>
        public PowerPointPropertiesImage Properties
        {
            get { return _propertiesImage; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointImage"/> class.
        /// </summary>
        public PowerPointImage()
        {
            // Shape properties start as a rectangle preset, and Serialize passes them through
            // unchanged as the picture's shape properties.
            _propertiesImage = new PowerPointPropertiesImage();
            this.Properties.ShapeType = new Drawing.PresetGeometry() { Preset = Drawing.ShapeTypeValues.Rectangle };
            // With no offset, TableSerialize falls back to stretching the image over the full fill
            // rectangle.
            this.Offset = null;
        }

        /// <summary>
        /// Serializes the specified image to the OpenXml structure.
        /// </summary>
        /// <param name="slidePart">The slide part.</param>
        /// <returns>The serialized object.</returns>
        public Picture Serialize(SlidePart slidePart)
        {
            Picture picture = new Picture();
            // Example: with two image parts already on the slide, the id is "rId917".
            // AddImageToSlidePart registers the new part under this exact id, so the blip's Embed
            // reference resolves to it.
            string embedId = "rId" + (915 + slidePart.ImageParts.Count()).ToString();
            NonVisualPictureProperties nonVisualPictureProperties = new NonVisualPictureProperties();
            NonVisualDrawingProperties nonVisualDrawingProperties = new NonVisualDrawingProperties() { Id = 4U, Name = "Picture 5" };

            // NoChangeAspect locks the picture's aspect ratio when it is resized in an editor.
            NonVisualPictureDrawingProperties nonVisualPictureDrawingProperties = new NonVisualPictureDrawingProperties(new Drawing.PictureLocks() { NoChangeAspect = true });

            ApplicationNonVisualDrawingProperties applicationNonVisualDrawingProperties = new ApplicationNonVisualDrawingProperties();

            nonVisualPictureProperties.Append(nonVisualDrawingProperties);
            nonVisualPictureProperties.Append(nonVisualPictureDrawingProperties);
            nonVisualPictureProperties.Append(applicationNonVisualDrawingProperties);

            BlipFill blipFill = new BlipFill();
            Drawing.Blip blip = new Drawing.Blip() { Embed = embedId };

            Drawing.BlipExtensionList blipExtensionList = new Drawing.BlipExtensionList();
            Drawing.BlipExtension blipExtension = new Drawing.BlipExtension() { Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}" };
            DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi useLocalDpi = new DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi() { Val = false };
            
            // The a14 prefix is declared on the element itself, so UseLocalDpi serializes with its
            // own namespace inside the extension.
            useLocalDpi.AddNamespaceDeclaration("a14", "http://schemas.microsoft.com/office/drawing/2010/main");
            
            blipExtension.Append(useLocalDpi);

            blipExtensionList.Append(blipExtension);

            blip.Append(blipExtensionList);

            // An empty FillRectangle inside Stretch scales the image to fill the shape's bounds.
            Drawing.Stretch stretch = new Drawing.Stretch();
            Drawing.FillRectangle fillRectangle = new Drawing.FillRectangle();

            stretch.Append(fillRectangle);

            blipFill.Append(blip);
            blipFill.Append(stretch);

            ShapeProperties shapeProperties = this.Properties.Serialize();

            // Children are appended in the order the picture schema requires: non-visual
            // properties, then blip fill, then shape properties.
            picture.Append(nonVisualPictureProperties);
            picture.Append(blipFill);
            picture.Append(shapeProperties);

           // The part is added only after the markup is built, and the id was fixed earlier from
           // the count taken before this addition.
           AddImageToSlidePart(slidePart, embedId);
            return picture;
        }

        /// <summary>
        /// Serializes the image for Tables to the OpenXml structure.
        /// </summary>
        /// <param name="slidePart">The slide part.</param>
        /// <returns>The serialized object.</returns>
        public Drawing.BlipFill TableSerialize(SlidePart slidePart)
        {
            // This uses the same id scheme as Serialize. The id must be computed before
            // AddImageToSlidePart adds the part, or the count would already include it.
            string embedId = "rId" + (915 + slidePart.ImageParts.Count()).ToString();

            // This returns the DrawingML BlipFill rather than the presentation one, because table
            // cell properties take this element type.
            Drawing.BlipFill blipFill1 = new Drawing.BlipFill() { Dpi = 0U, RotateWithShape = true };
            Drawing.Blip blip1 = new Drawing.Blip() { Embed = embedId };

            Drawing.BlipExtensionList blipExtensionList2 = new Drawing.BlipExtensionList();
            Drawing.BlipExtension blipExtension2 = new Drawing.BlipExtension() { Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}" };
            DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi useLocalDpi1 = new DocumentFormat.OpenXml.Office2010.Drawing.UseLocalDpi() { Val = false };
           
            useLocalDpi1.AddNamespaceDeclaration("a14", "http://schemas.microsoft.com/office/drawing/2010/main");
            
            blipExtension2.Append(useLocalDpi1);

            blipExtensionList2.Append(blipExtension2);

            blip1.Append(blipExtensionList2);

            // An empty source rectangle leaves the image uncropped.
            Drawing.SourceRectangle sourceRectangle1 = new Drawing.SourceRectangle();
            Drawing.Stretch stretch1 = null;
            if (this.Offset != null)
            {
                // GetStretch may return null, in which case the default stretch below is used.
                stretch1 = Offset.GetStretch();
            }
            
            if (stretch1 == null)
            {
                stretch1 = new Drawing.Stretch();
                Drawing.FillRectangle fillRectangle1 = new Drawing.FillRectangle();
                stretch1.Append(fillRectangle1);
            }
           
            // Blip, source rectangle and stretch are appended in the order the BlipFill schema
            // requires.
            blipFill1.Append(blip1);
            blipFill1.Append(sourceRectangle1);
            blipFill1.Append(stretch1);

            AddImageToSlidePart(slidePart, embedId);

            return blipFill1;
        }

        /// <summary>
        /// Adds the image to slide part.
        /// </summary>
        /// <param name="slidePart">The slide part.</param>
        /// <param name="embedId">The embed id.</param>
        private void AddImageToSlidePart(SlidePart slidePart, string embedId)
        {
            string imagePartType = string.Empty;
            // Only the extension decides the content type, and it is compared in lower case. For
            // example, .jpg and .jpeg give image/jpeg, while .gif and .bmp give image/gif and
            // image/bmp because Substring(1) drops the dot. Every other extension, including none,
            // is labelled image/png.
            string extension = Path.GetExtension(this.Properties.FileName).ToLowerInvariant();
            if (extension == ".jpg" || extension == ".jpeg")
            {
                imagePartType = "image/jpeg";
            }
            else if (extension == ".gif" || extension == ".bmp")
            {
                imagePartType = "image/" + extension.Substring(1);
            }
            else
            {
                imagePartType = "image/png";
            }

            // The relationship id passed here is the one embedded in the blip, which ties the
            // markup and the part together.
            ImagePart imagePart = slidePart.AddNewPart<ImagePart>(
                                  imagePartType, embedId);

            // FileName must name a readable file. FeedData copies the stream into the part before
            // the stream is closed.
            FileStream stream = new FileStream(this.Properties.FileName, FileMode.Open, FileAccess.Read);
            imagePart.FeedData(stream);
            stream.Close();
        }
    }
}
