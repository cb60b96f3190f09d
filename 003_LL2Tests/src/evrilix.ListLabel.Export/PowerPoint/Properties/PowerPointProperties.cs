/*
 * Builds PowerPoint (PresentationML/DrawingML) XML elements from plain property holders. The line
 * and image classes each produce a shape-properties element from their inherited position, shape
 * type and fill, while the border, fill, font, offset and position classes each emit one piece of
 * markup: per-side cell lines, solid or two-stop linear gradient fills, run properties, stretch
 * insets and transforms. Callers set the properties first and then call a Serialize/Create method,
 * which builds new elements on every call and appends children in the order the DrawingML schema
 * expects. Most numeric values are passed through as integers after rounding, so they must already
 * be in the units the attributes use (EMUs, 60000ths of a degree, 1000ths of a percent, hundredths
 * of a point).
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;

namespace evrilix.ListLabel.Export.PowerPoint.Properties
{
    public class PowerPointPropertiesLine : PowerPointPropertiesBase
    {
        public double LineWeight
        {
            get;
            set;
        }

        public int LineType
        {
            get;
            set;
        }

        public PowerPointPropertiesLine()
        {

        }

        /// <summary>
        /// Assembles a p:spPr as transform, then the inherited ShapeType (given an empty
        /// adjust-value list), then an a:ln outline; this is the schema order xfrm, geometry, line,
        /// and reordering the appends would produce invalid markup.
        /// </summary>
        public DocumentFormat.OpenXml.Presentation.ShapeProperties Serialize()
        {
            DocumentFormat.OpenXml.Presentation.ShapeProperties shapeProperties = new DocumentFormat.OpenXml.Presentation.ShapeProperties();

            shapeProperties.Append(new OpenXmlElement[]{Position.Serialize(),
                                                        });
            ShapeType.Append(new AdjustValueList());
            shapeProperties.Append(new OpenXmlElement[] { ShapeType});

            // The a:ln width attribute is in EMUs, so LineWeight must already be in EMUs;
            // Convert.ToInt32 rounds halves to even, so 12700.5 becomes 12700, and values beyond
            // the int range throw OverflowException.
            DocumentFormat.OpenXml.Drawing.Outline outline = new DocumentFormat.OpenXml.Drawing.Outline() { Width = Convert.ToInt32(LineWeight) };
            // The outline colour always comes from the inherited fill's solid variant, whatever
            // fill type that object otherwise uses.
            outline.Append(new OpenXmlElement[] { PropertyFill.CreateFill(FillTypeValues.Solid) });

            shapeProperties.Append(new OpenXmlElement[] { outline });

            return shapeProperties;
        }
    }


    public class PowerPointPropertiesImage : PowerPointPropertiesBase
    {
        public string FileName
        {
            get;
            set;
        }

        public PowerPointPropertiesImage()
        {

        }

        /// <summary>
        /// Same as the line shape's serialization but without an outline, so the result holds only
        /// the transform and the preset geometry.
        /// </summary>
        public DocumentFormat.OpenXml.Presentation.ShapeProperties Serialize()
        {
            DocumentFormat.OpenXml.Presentation.ShapeProperties shapeProperties = new DocumentFormat.OpenXml.Presentation.ShapeProperties();

            shapeProperties.Append(new OpenXmlElement[]{Position.Serialize(),
                                                        });
            ShapeType.Append(new AdjustValueList());
            shapeProperties.Append(new OpenXmlElement[] { ShapeType });

            return shapeProperties;
        }
    }


    /// <summary>
    /// Holds four per-side borders and writes DrawingML line elements for them into a
    /// caller-supplied parent element.
    /// </summary>
    public class PowerPointPropertyBorder
    {
        public Border BorderLeft { get; set; }
        
        public Border BorderRight { get; set; }
        
        public Border BorderTop { get; set; }
        
        public Border BorderBottom { get; set; }
        
        /// <summary>
        /// Every side starts with the same colour and size; the Wordprocessing BorderValues.None
        /// style stored here is not read by Serialize, which decides visibility only from Size.
        /// </summary>
        public PowerPointPropertyBorder(HexColor borderColor, uint size)
        {
            BorderLeft = new Border(borderColor, DocumentFormat.OpenXml.Wordprocessing.BorderValues.None, size);
            BorderBottom = new Border(borderColor, DocumentFormat.OpenXml.Wordprocessing.BorderValues.None, size);
            BorderRight = new Border(borderColor, DocumentFormat.OpenXml.Wordprocessing.BorderValues.None, size);
            BorderTop = new Border(borderColor, DocumentFormat.OpenXml.Wordprocessing.BorderValues.None, size);
        }        

        /// <summary>
        /// Appends one line element per side whose Size is above zero, in the order left, right,
        /// top, bottom, which is the order DrawingML requires for these elements in cell
        /// properties; a side of size 0 is omitted rather than written as a zero-width line. Each
        /// call appends new children, so calling it twice on the same parent duplicates them.
        /// </summary>
        public void Serialize(OpenXmlElement element)
        {
            if (BorderLeft.Size > 0)
            {
                // Width is in EMUs; Convert.ToInt32 on the uint size throws OverflowException for
                // sizes above int.MaxValue.
                LeftBorderLineProperties cellLeftBorder = new LeftBorderLineProperties()
                {
                    Width = Convert.ToInt32(BorderLeft.Size),
                    CapType = LineCapValues.Flat,
                    CompoundLineType = CompoundLineValues.Single,
                    Alignment = PenAlignmentValues.Center
                };

                SolidFill solidFill2 = new SolidFill();
                RgbColorModelHex rgbColorModelHex2 = new RgbColorModelHex()
                {
                    Val = BorderLeft.Color.ToString(false)
                };

                solidFill2.Append(new OpenXmlElement[] { rgbColorModelHex2 }); 

                PresetDash presetDash1 = new PresetDash() { Val = PresetLineDashValues.Solid };
                Round round1 = new Round();
                HeadEnd headEnd1 = new HeadEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                TailEnd tailEnd1 = new TailEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                // Children go in schema order: fill, dash, join, head end, tail end. The same
                // sequence is repeated for the other three sides below.
                cellLeftBorder.Append(new OpenXmlElement[] { solidFill2 });
                cellLeftBorder.Append(new OpenXmlElement[] { presetDash1 });
                cellLeftBorder.Append(new OpenXmlElement[] { round1 });
                cellLeftBorder.Append(new OpenXmlElement[] { headEnd1 });
                cellLeftBorder.Append(new OpenXmlElement[] { tailEnd1 });
                
                element.Append(new OpenXmlElement[] { cellLeftBorder });
            }

            // The right side follows the same construction as the left, differing only in the
            // element type and the colour and size it reads.
            if (BorderRight.Size > 0)
            {
                RightBorderLineProperties cellRightBorder = new RightBorderLineProperties()
                {
                    Width = Convert.ToInt32(BorderRight.Size),
                    CapType = LineCapValues.Flat,
                    CompoundLineType = CompoundLineValues.Single,
                    Alignment = PenAlignmentValues.Center
                };

                SolidFill solidFill1 = new SolidFill();
                RgbColorModelHex rgbColorModelHex1 = new RgbColorModelHex()
                {
                    Val = BorderRight.Color.ToString(false)
                };

                solidFill1.Append(new OpenXmlElement[] { rgbColorModelHex1 });

                PresetDash presetDash2 = new PresetDash() { Val = PresetLineDashValues.Solid };
                Round round2 = new Round();
                HeadEnd headEnd2 = new HeadEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                TailEnd tailEnd2 = new TailEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                cellRightBorder.Append(new OpenXmlElement[] { solidFill1 });
                cellRightBorder.Append(new OpenXmlElement[] { presetDash2 });
                cellRightBorder.Append(new OpenXmlElement[] { round2 });
                cellRightBorder.Append(new OpenXmlElement[] { headEnd2 });
                cellRightBorder.Append(new OpenXmlElement[] { tailEnd2 });

                element.Append(new OpenXmlElement[] { cellRightBorder });
            }

            // Top side: identical recipe, using BorderTop.
            if (BorderTop.Size > 0)
            {
                TopBorderLineProperties cellTopBorder = new TopBorderLineProperties() 
                {
                    Width = Convert.ToInt32(BorderTop.Size), 
                    CapType = LineCapValues.Flat, 
                    CompoundLineType = CompoundLineValues.Single, 
                    Alignment = PenAlignmentValues.Center 
                };

                SolidFill solidFill3 = new SolidFill();
                RgbColorModelHex rgbColorModelHex3 = new RgbColorModelHex()
                {
                    Val = BorderTop.Color.ToString(false)
                };

                solidFill3.Append(new OpenXmlElement[] { rgbColorModelHex3 });

                PresetDash presetDash3 = new PresetDash() { Val = PresetLineDashValues.Solid };
                Round round3 = new Round();
                HeadEnd headEnd3 = new HeadEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                TailEnd tailEnd3 = new TailEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                cellTopBorder.Append(new OpenXmlElement[] { solidFill3 });
                cellTopBorder.Append(new OpenXmlElement[] { presetDash3 });
                cellTopBorder.Append(new OpenXmlElement[] { round3 });
                cellTopBorder.Append(new OpenXmlElement[] { headEnd3 });
                cellTopBorder.Append(new OpenXmlElement[] { tailEnd3 });

                element.Append(new OpenXmlElement[] { cellTopBorder });
            }

            // Bottom side: identical recipe, using BorderBottom.
            if (BorderBottom.Size > 0)
            {
                BottomBorderLineProperties cellBottomBorder = new BottomBorderLineProperties()
                {
                    Width = Convert.ToInt32(BorderBottom.Size),
                    CapType = LineCapValues.Flat,
                    CompoundLineType = CompoundLineValues.Single,
                    Alignment = PenAlignmentValues.Center
                };

                SolidFill solidFill = new SolidFill();
                RgbColorModelHex rgbColorModelHex = new RgbColorModelHex() { Val = BorderBottom.Color.ToString(false) };

                solidFill.Append(new OpenXmlElement[] { rgbColorModelHex });

                PresetDash presetDash4 = new PresetDash() { Val = PresetLineDashValues.Solid };
                Round round4 = new Round();
                HeadEnd headEnd4 = new HeadEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                TailEnd tailEnd4 = new TailEnd()
                {
                    Type = LineEndValues.None,
                    Width = LineEndWidthValues.Large,
                    Length = LineEndLengthValues.Large
                };

                cellBottomBorder.Append(new OpenXmlElement[] { solidFill });
                cellBottomBorder.Append(new OpenXmlElement[] { presetDash4 });
                cellBottomBorder.Append(new OpenXmlElement[] { round4 });
                cellBottomBorder.Append(new OpenXmlElement[] { headEnd4 });
                cellBottomBorder.Append(new OpenXmlElement[] { tailEnd4 });

                element.Append(new OpenXmlElement[] { cellBottomBorder });
            }
        }
    }


    /// <summary>
    /// Carries one or two colours and turns them into a DrawingML solid or linear gradient fill on
    /// request.
    /// </summary>
    public class PowerPointPropertyFill
    {
        /// <summary>
        /// Becomes true only when the FillColor setter runs; the constructors write the backing
        /// field directly, so a freshly constructed fill reports Initialized as false even though
        /// it has a colour.
        /// </summary>
        private bool _initialized;

        private HexColor _fillColor;
        
        /// <summary>
        /// CreateFill takes the fill type as an argument and does not read this property.
        /// </summary>
        public FillTypeValues FillType { get; set; }

        public HexColor FillColor
        {
            get
            {
                return _fillColor;
            }
            set
            {
                this._initialized = true;
                this._fillColor = value;
            }
        }
        
        public HexColor FillColor2 { get; set; }

        public bool Initialized
        {
            get
            {
                return this._initialized;
            }
        }

        /// <summary>
        /// Chains to the one-colour constructor, so both colours end up white.
        /// </summary>
        public PowerPointPropertyFill()
            : this(HexColor.White)
        {

        }

        /// <summary>
        /// Chains to the two-colour constructor with white twice and then overwrites the first
        /// colour, so new PowerPointPropertyFill(c) yields FillColor c and FillColor2 white.
        /// </summary>
        public PowerPointPropertyFill(HexColor fillColor)
            : this(HexColor.White, HexColor.White)
        {
            this._fillColor = fillColor;
        }

        public PowerPointPropertyFill(HexColor fillColor, HexColor fillColor2)
        {
            this._fillColor = fillColor;
            this.FillColor2 = fillColor2;
        }

        /// <summary>
        /// Returns null for any FillTypeValues other than Solid, GradientHorizontal and
        /// GradientVertical, so callers appending the result must handle that case. The vertical
        /// gradient passes the colours swapped, so FillColor2 sits at the start stop and FillColor
        /// at the end.
        /// </summary>
        public OpenXmlCompositeElement CreateFill(FillTypeValues value)
        {
            OpenXmlCompositeElement openXmlFill = null;

            if (value == FillTypeValues.Solid)
            {
                openXmlFill = CreateSolidFill(FillColor);
            }
            else if (value == FillTypeValues.GradientHorizontal)
            {
                openXmlFill = CreateGradientFill(value, FillColor, FillColor2);
            }
            else if (value == FillTypeValues.GradientVertical)
            {
                openXmlFill = CreateGradientFill(value, FillColor2, FillColor);
            }

            return openXmlFill;
        }

        private SolidFill CreateSolidFill(HexColor color)
        {
            SolidFill solidFill = new SolidFill();
            RgbColorModelHex rgbColorModelHex = new RgbColorModelHex() { Val = color.ToString(false) };

            solidFill.Append(new OpenXmlElement[] { rgbColorModelHex });

            return solidFill;
        }

        /// <summary>
        /// Builds a two-stop gradient whose stop positions are in 1000ths of a percent, so 0 is the
        /// start and 100000 is the end. The lin angle is in 60000ths of a degree: 5400000 is 90
        /// degrees for the horizontal type and 10800000 is 180 degrees for the other.
        /// </summary>
        private GradientFill CreateGradientFill(FillTypeValues fillType, HexColor color, HexColor color2)
        {
            GradientFill gradientFill = null;

            if (fillType == FillTypeValues.GradientHorizontal)
            {
                gradientFill = new GradientFill();

            }
            else
            {
                // Only the non-horizontal variant sets flip and rotate-with-shape and later gets a
                // tile rectangle; the horizontal variant leaves these attributes off.
                gradientFill = new GradientFill()
                {
                    Flip = TileFlipValues.None,
                    RotateWithShape = true
                };
            }

            if (gradientFill != null)
            {
                GradientStopList gradientStopList = new GradientStopList();

                GradientStop gradientStop1 = new GradientStop() { Position = 0 };
                RgbColorModelHex rgbColorModelHex = new RgbColorModelHex() { Val = color.ToString(false) };

                gradientStop1.Append(new OpenXmlElement[] { rgbColorModelHex });

                GradientStop gradientStop2 = new GradientStop() { Position = 100000 };
                RgbColorModelHex rgbColorModelHex2 = new RgbColorModelHex() { Val = color2.ToString(false) };

                gradientStop2.Append(new OpenXmlElement[] { rgbColorModelHex2 });

                gradientStopList.Append(new OpenXmlElement[] { gradientStop1 });
                gradientStopList.Append(new OpenXmlElement[] { gradientStop2 });

                LinearGradientFill linearGradientFill = null;

                if (fillType == FillTypeValues.GradientHorizontal)
                {
                    linearGradientFill = new LinearGradientFill() { Angle = 5400000, Scaled = true };
                }
                else
                {
                    linearGradientFill = new LinearGradientFill() { Angle = 10800000, Scaled = true };
                }

                // The stop list must precede the lin shading element, and the tile rectangle must
                // come last, matching the schema sequence of a:gradFill.
                gradientFill.Append(new OpenXmlElement[] { gradientStopList });
                gradientFill.Append(new OpenXmlElement[] { linearGradientFill });

                if (fillType == FillTypeValues.GradientVertical)
                {
                    // An empty tile rectangle means zero insets, so the gradient covers the whole
                    // shape box.
                    TileRectangle tileRectangle = new TileRectangle();
                    gradientFill.Append(new OpenXmlElement[] { tileRectangle });
                }
            }

            return gradientFill;
        }
    }


    /// <summary>
    /// Font settings for PowerPoint text; only CreatePowerPointFont produces usable output.
    /// </summary>
    public class PowerPointPropertyFont : PropertyFont
    {
        public PowerPointPropertyFont()
        {
            // The a:rPr size attribute is in hundredths of a point, so this default is written as
            // sz="360" unless FontSize is changed; a FontSize of 1200 would give 12 pt.
            FontSize = 360;
        }

        /// <summary>
        /// The Wordprocessing run-properties path inherited from PropertyFont always throws here,
        /// so shared code that calls CreateFont on a font of unknown type will fail for this class.
        /// </summary>
        public override DocumentFormat.OpenXml.Wordprocessing.RunProperties CreateFont()
        {
            throw new NotImplementedException("Not Supported by Powerpoint");
        }

        /// <summary>
        /// Maps the inherited font settings onto a:rPr. Underline is either none or single, and
        /// bold, italic, colour and typeface come straight from the base properties.
        /// </summary>
        public DocumentFormat.OpenXml.Drawing.RunProperties CreatePowerPointFont()
        {
            TextUnderlineValues underlineValue = TextUnderlineValues.None;
            if (FontUnderline)
            {
                underlineValue = TextUnderlineValues.Single;
            }

            // Every run gets these fixed panose, pitch-family and character-set values regardless
            // of FontName.
            LatinFont latinFont = new LatinFont()
            {
                Typeface = FontName,
                Panose = "030F0702030302020204",
                PitchFamily = 66,
                CharacterSet = 0,
            };

            SolidFill fontSolidFill = new SolidFill();
            RgbColorModelHex fontRgbColor = new RgbColorModelHex() { Val = FontColor.ToString(false) };

            fontSolidFill.Append(new OpenXmlElement[] { fontRgbColor });

            // The language, dirty and spelling-error flags are fixed for every run; FontSize is
            // rounded to an int with halves going to even.
            DocumentFormat.OpenXml.Drawing.RunProperties runProperties = new DocumentFormat.OpenXml.Drawing.RunProperties() { Language = "de-DE", FontSize = Convert.ToInt32(FontSize), Bold = FontBold, Italic = FontItalic, Underline = underlineValue, Dirty = false, SpellingError = true};

            // The fill must precede the latin font inside a:rPr, as the schema orders the fill
            // group before the typeface elements.
            runProperties.Append(new OpenXmlElement[] { fontSolidFill });
            runProperties.Append(new OpenXmlElement[] { latinFont });

            return runProperties;
        }
    }


    /// <summary>
    /// Converts a width and height amount into symmetric a:fillRect insets for a stretched picture
    /// fill.
    /// </summary>
    public sealed class PowerPointPropertyOffset
    {
        internal double _offsetWidth;

        internal double _offsetHeight;

        public PowerPointPropertyOffset()
            : this(0, 0)
        {

        }

        /// <summary>
        /// Halves each amount and scales by 1000, because the total is split across two opposite
        /// sides and fillRect values are 1000ths of a percent. For example, an offsetWidth of 20
        /// gives 10000 on the left and on the right (10% each), and 0 leaves the image unstretched.
        /// </summary>
        public PowerPointPropertyOffset(double offsetWidth, double offsetHeight)
        {
            _offsetWidth = offsetWidth / 2.0 * 1000.0;
            _offsetHeight = offsetHeight / 2.0 * 1000.0;
        }

        /// <summary>
        /// Left and right both take the width inset and top and bottom both take the height inset,
        /// so the image is always shifted evenly on both sides; positive values shrink it inward.
        /// </summary>
        public Stretch GetStretch()
        {
            Stretch stretchElement = new Stretch();

            FillRectangle fillRectElement = new FillRectangle()
            {
                Left = Convert.ToInt32(_offsetWidth),
                Top = Convert.ToInt32(_offsetHeight),                
                Right = Convert.ToInt32(_offsetWidth),
                Bottom = Convert.ToInt32(_offsetHeight)
            };
            stretchElement.Append(new OpenXmlElement[] { fillRectElement });

            return stretchElement;
        }
    }


    /// <summary>
    /// Holds a shape's left, top, width, height and rotation and writes them as an a:xfrm or p:xfrm
    /// transform.
    /// </summary>
    public sealed class PowerPointPropertyPosition
    {
        internal double _left;

        internal double _top;

        internal double _width;

        internal double _height;

		/// <summary>
		/// Rotation is kept in degrees and only converted to 60000ths of a degree when serialized.
		/// </summary>
		internal double _rotation;

#region Methods
		public bool VerticalFlip
        {
            get;
            set;
        }
		
		public bool HorizontalFlip
        {
            get;
            set;
        }
	
		/// <summary>
		/// Starts at the origin with zero size, zero rotation and no flips.
		/// </summary>
		public PowerPointPropertyPosition()
        {
            this.Set(0, 0, 0, 0, 0);
        }

        /// <summary>
        /// Sets rotation to 0 explicitly, unlike the four-argument Set, which keeps the current
        /// rotation.
        /// </summary>
        public PowerPointPropertyPosition(double left, double top, double width, double height)
		{
			Set(left, top, width, height, 0);
		}

        public PowerPointPropertyPosition(double left, double top, double width, double height, double rotation)
        {
            this._left = left;
            this._top = top;
            this._width = width;
            this._height = height;
            this._rotation = rotation;

            VerticalFlip = false;
            HorizontalFlip = false;
        }

        /// <summary>
        /// Keeps the existing rotation, but like the five-argument Set it clears both flips, so
        /// flips must be set again after any call to Set.
        /// </summary>
        public void Set(double left, double top, double width, double height)
        {
            Set(left, top, width, height, this._rotation);
        }

        public void Set(double left, double top, double width, double height, double rotation)
        {
            this._left = left;
            this._top = top;
            this._width = width;
            this._height = height;
            this._rotation = rotation;

            VerticalFlip = false;
            HorizontalFlip = false;
        }

        /// <summary>
        /// Writes a:xfrm with flip and rotation attributes only when they differ from their
        /// defaults, then offset and extents in that order as the schema requires. For example, a
        /// rotation of 45 becomes rot="2700000". Position and size are rounded to whole EMUs by
        /// Convert.ToInt64, so they must already be stored in EMUs.
        /// </summary>
        public Transform2D Serialize()
        {
            Transform2D transform2D = new Transform2D();

            if (VerticalFlip)
            {
                transform2D.VerticalFlip = true;
            }

            if (HorizontalFlip)
            {
                transform2D.HorizontalFlip = true;
            }

            if (_rotation != 0)
            {
                transform2D.Rotation = Convert.ToInt32(_rotation * 60000); // degrees in 60000ths
            }

            Offset offset = new Offset() { X = Convert.ToInt64(_left), Y = Convert.ToInt64(_top) };
            Extents extents = new Extents() { Cx = Convert.ToInt64(_width), Cy = Convert.ToInt64(_height) };

            transform2D.Append(new OpenXmlElement[] { offset });
            transform2D.Append(new OpenXmlElement[] { extents });

            return transform2D;
        }

        /// <summary>
        /// Produces the p:xfrm variant with only offset and extents; rotation and both flips are
        /// not written here, so they are lost for shapes serialized this way.
        /// </summary>
        public DocumentFormat.OpenXml.Presentation.Transform PresentationSerialize()
        {
            DocumentFormat.OpenXml.Presentation.Transform transform = new DocumentFormat.OpenXml.Presentation.Transform();

            Offset offset = new Offset() { X = Convert.ToInt64(_left), Y = Convert.ToInt64(_top) };
            Extents extents = new Extents() { Cx = Convert.ToInt64(_width), Cy = Convert.ToInt64(_height) };

            transform.Append(new OpenXmlElement[] { offset });
            transform.Append(new OpenXmlElement[] { extents });

            return transform;
        }
		#endregion
	}
}
