/*
 * Holds a VML fill description (fill type, two colors and a focus string) and turns it into a
 * DocumentFormat.OpenXml.Vml.Fill element. State set through the constructors or Set is passed by
 * the instance CreateFill to the static CreateFill. The other static overloads also funnel into
 * that method, with white as the default second color and "100%" as the default focus.
 * CreateFillRect builds the same element and, for fill type 2 only, also sets an angle.
 */
using System;
using V = DocumentFormat.OpenXml.Vml;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyFill
    {
        #region Constructors

        public PropertyFill()
        {
        }

        /// <summary>
        /// The second color defaults to white, the same default the two-argument Set uses.
        /// </summary>
        public PropertyFill(V.FillTypeValues fillTypeValues, HexColor color)
        {
            FillTypeValues = fillTypeValues;
            Color = color;
            Color2 = HexColor.White;
        }

        public PropertyFill(V.FillTypeValues fillTypeValues, HexColor color, HexColor color2)
        {
            FillTypeValues = fillTypeValues;
            Color = color;
            Color2 = color2;
        }

        #endregion Constructors

        #region Properties

        public V.FillTypeValues FillTypeValues
        {
            get;
            set;
        }

        public HexColor Color
        {
            get;
            set;
        }

        public HexColor Color2
        {
            get;
            set;
        }

        /// <summary>
        /// Passed unchanged to the VML Focus attribute. It stays null unless assigned, whereas the
        /// static overloads supply "100%".
        /// </summary>
        public string FadingFactor
        {
            get;
            set;
        }

        #endregion

        #region Methods

        public void Set(V.FillTypeValues fillTypeValues, HexColor color)
        {
            Set(fillTypeValues, color, HexColor.White);
        }

        public void Set(V.FillTypeValues fillTypeValues, HexColor color, HexColor color2)
        {
            FillTypeValues = fillTypeValues;
            Color = color;
            Color2 = color2;
        }

        /// <summary>
        /// True for an instance from the parameterless constructor until a color is assigned, since
        /// that constructor leaves both colors null.
        /// </summary>
        public bool IsNull()
        {
            return Color == null && Color2 == null;
        }

        public V.Fill CreateFill()
        {
            return CreateFill(FillTypeValues, Color, Color2, FadingFactor);
        }
         
        public static V.Fill CreateFill(V.FillTypeValues fillTypeValues)
        {
            return CreateFill(fillTypeValues, HexColor.White, HexColor.White, "100%");
        }

        public static V.Fill CreateFill(V.FillTypeValues fillTypeValues, HexColor color)
        {
            return CreateFill(fillTypeValues, color, HexColor.White, "100%");
        }

        public static V.Fill CreateFill(V.FillTypeValues fillTypeValues, HexColor color, HexColor color2)
        {
            return CreateFill(fillTypeValues, color, color2, "100%");
        }

        public static V.Fill CreateFill(V.FillTypeValues fillTypeValues, HexColor color, HexColor color2, string fadingFactor)
        {
            // Colors use HexColor.ToString(true) here, while PropertyFont formats its run color
            // with ToString(false).
            var fill = new V.Fill()
            {
                Type = fillTypeValues,
                Color = color.ToString(true),
                Color2 = color2.ToString(true),
                Focus = fadingFactor
            };

            return fill;
        }

        public static V.Fill CreateFillRect(int fillType, V.FillTypeValues fillTypeValues, HexColor color, HexColor color2, string fadingFactor)
        {
            var fill = new V.Fill()
            {
                Type = fillTypeValues,
                Color = color.ToString(true),
                Color2 = color2.ToString(true),
                Focus = fadingFactor
            };

            // Only fillType 2 changes the element, setting Angle to 90. Types 1 and 3 and any
            // other value leave Angle unset.
            switch(fillType)
            {
                case 2:
                    fill.Angle = 90;
                    break;
                case 3:
                    break;
                case 1:
                    break;
            }

            return fill;
        }

        #endregion Methods
    }
}
