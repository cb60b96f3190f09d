using System;
using DocumentFormat.OpenXml;
using D = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using evrilix.ListLabel.Export.PowerPoint.Properties;

namespace evrilix.ListLabel.Export.PowerPoint.Properties
{
    /// <summary>
    /// Supplies all properties that are available for rendering shapes.
    /// </summary>
    public sealed class PowerPointShapeProperties : PowerPointPropertiesBase
    {
        /// <summary>
        /// Gets or sets the type of the fill.
        /// 1 = solid
        /// 2 = gradient vertical
        /// 3 = gradient horizontal
        /// </summary>
        public int FillType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointShapeProperties"/> class.
        /// </summary>
        public PowerPointShapeProperties()
        {
            ShapeType = new D.PresetGeometry() { Preset = D.ShapeTypeValues.Rectangle };
        }

        /// <summary>
        /// Serializes this instance, i.e. generates the OpenXml output.
        /// </summary>
        /// <returns>A <see cref="OpenXmlElement"/> containing the XML.</returns>
        public ShapeProperties SerializeShapeProperties()
        {
            ShapeProperties properties = new ShapeProperties();

            properties.Append(Position.Serialize());
            ShapeType.Append(new D.AdjustValueList());
            properties.Append(ShapeType);

            if (FillType == 1)
            {
                properties.Append(this.PropertyFill.CreateFill(FillTypeValues.Solid) as D.SolidFill);
            }
            else if (FillType == 2)
            {
                properties.Append(this.PropertyFill.CreateFill(FillTypeValues.GradientVertical) as D.GradientFill);
            }
            else if (FillType == 3)
            {
                properties.Append(this.PropertyFill.CreateFill(FillTypeValues.GradientHorizontal) as D.GradientFill);
            }

            D.Outline outline1 = new D.Outline() { Width = Convert.ToInt32(StrokeWeight) };

            if (StrokeWeight > 0)
            {
                D.SolidFill solidFill1 = new D.SolidFill();
                D.RgbColorModelHex rgbColorModelHex1 = new D.RgbColorModelHex() { Val = StrokeColor.ToString(false) };

                solidFill1.Append(rgbColorModelHex1);

                outline1.Append(solidFill1);
            }
            else
            {
                D.NoFill noFill = new D.NoFill();
                outline1.Append(noFill);
            }

            properties.Append(outline1);

            return properties;
        }
    }
}
