/*
 * Stores a color as three unsigned channel values and formats them as a hex string for
 * WordprocessingML attributes. Callers pass channels from 0 to 255; channels left out by the
 * shorter constructors default to 0.
 */
using System;
using System.Drawing;

namespace evrilix.ListLabel.Export
{
    public class HexColor
    {
        private UInt32 _red;
        private UInt32 _green;
        private UInt32 _blue;

        public HexColor(UInt32 red)
            : this(red, 0, 0)
        {}

        public HexColor(UInt32 red, UInt32 green)
            : this(red, green, 0)
        { }

        public HexColor(UInt32 red, UInt32 green, UInt32 blue)
        {
            _red = red;
            _green = green;
            _blue = blue;
        }

        /// <summary>
        /// Only R, G and B are copied; the alpha channel of the Color is dropped.
        /// </summary>
        public HexColor(Color color)
        {
            _red = color.R;
            _green = color.G;
            _blue = color.B;
        }

        /// <summary>
        /// Each channel is formatted with X2, so (255, 128, 0) gives FF8000, or #FF8000 when
        /// withHashKey is true; a channel above 255 takes more than two digits, 256 giving 100.
        /// </summary>
        public String ToString(Boolean withHashKey)
        {
            String hexColor;

            if (withHashKey)
            {
                try
                {
                    hexColor = String.Format("#{0}{1}{2}", _red.ToString("X2"), _green.ToString("X2"), _blue.ToString("X2"));
                }
                catch (Exception)
                {
                    hexColor = "FFFFFF";
                }
            }
            else
            {
                try
                {
                    hexColor = String.Format("{0}{1}{2}", _red.ToString("X2"), _green.ToString("X2"), _blue.ToString("X2"));
                }
                catch (Exception)
                {
                    hexColor = "FFFFFF";
                }
            }

            return hexColor;
        }

        public void Set(UInt32 red, UInt32 green, UInt32 blue)
        {
            _red = red;
            _green = green;
            _blue = blue;
        }

        /// <summary>
        /// Predefined White
        /// </summary>
        public static HexColor White
        {
            // Returns a new instance on every read, so calling Set on the result never changes
            // later White or Black values.
            get { return new HexColor(255, 255, 255); }
        }

        /// <summary>
        /// Predefined Black
        /// </summary>
        public static HexColor Black
        {
            get { return new HexColor(0, 0, 0); }
        }
    }
}
