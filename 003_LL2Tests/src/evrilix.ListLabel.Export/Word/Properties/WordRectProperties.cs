using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Drawing;
using ShapeProperties = DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties;
using Outline = DocumentFormat.OpenXml.Drawing.Outline;

namespace evrilix.ListLabel.Export.Word.Properties
{
    /// <summary>
    /// Base shape serializer; the line and oval types only swap the preset geometry.
    /// </summary>
    public class WordRectProperties : WordPropertiesBase
    {
        /// <summary>
        /// 1 is solid, 2 a vertical gradient and 3 a horizontal gradient; any other value appends
        /// no fill element.
        /// </summary>
        public int FillType { get; set; }
        public WordRectProperties()
        {
            ShapeType = new PresetGeometry() { Preset = ShapeTypeValues.Rectangle };
        }

        public override OpenXmlElement Serialize()
        {
            // Children are appended in the DrawingML spPr sequence of position, geometry, fill,
            // then outline. Reordering them can give a schema-invalid document.
            ShapeProperties shapeProps = new ShapeProperties();
            shapeProps.BlackWhiteMode = BlackWhiteModeValues.Auto;
            shapeProps.Append(Position.Serialize());

            // An empty adjust list leaves the preset's default adjustment values in effect.
            this.ShapeType.Append(new AdjustValueList());
            shapeProps.Append(ShapeType);

            //fill type
            if (this.FillType == 1)
            {
                shapeProps.Append((SolidFill)this.PropertyFill.CreateFill(FillTypeValues.Solid));
            }
            else if (this.FillType == 2)
            {
                shapeProps.Append((GradientFill)this.PropertyFill.CreateFill(FillTypeValues.GradientVertical));
            }
            else if (this.FillType == 3)
            {
                shapeProps.Append((GradientFill)this.PropertyFill.CreateFill(FillTypeValues.GradientHorizontal));
            }

            //Stroke definition
            Outline ol = new Outline()
            {
                Width = System.Convert.ToInt32(StrokeWeight),
                CapType = LineCapValues.Square,
                CompoundLineType = CompoundLineValues.Single
            };
            // A non-positive weight writes an explicit NoFill, so no outline is drawn rather than
            // a default one.
            if (this.StrokeWeight > 0)
            {
                // Specifies the line color to be used within the text body.
                SolidFill solidFill2 = new SolidFill();

                // Specifies the color to be used throughout a clrMap as the value of hslClr.
                RgbColorModelHex rgbColorModelHex2 = new RgbColorModelHex();
                rgbColorModelHex2.Val = StrokeColor.ToString(false);
                solidFill2.Append(rgbColorModelHex2);
                ol.Append(solidFill2);
            }
            else
            {
                // Specifies that no fill and outline should be used for rendering
                // when displaying the shape geometry presented by this shape
                // element. An application can also use this element to represent
                // the default line properties, displaying a "None" rendering for
                // the line formatting. When used within the DrawingML Chart
                // namespace, spPr can also be used to specify exact formatting
                // properties for a chart element rendering.
                NoFill noFill6 = new NoFill();
                ol.Append(noFill6);
            }
            Miter miter2 = new Miter() { Limit = 800000 };

            ol.Append(miter2);

            shapeProps.Append(ol);

            return shapeProps;
        }
    }
}
