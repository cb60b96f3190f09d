using System;

namespace evrilix.ListLabel.Export
{
    // Summary:
    //    Provides methods for converting numeric values between measurement systems.
    public sealed class UnitConverter
    {
        /// <summary>
        /// Millimeters per point and per dxa, and twips per point. 1 mm = 1 / 0.3527 ≈ 2.835 pt.
        /// </summary>
        internal const double _factorPoint = 0.3527;
        internal const double _factorDxa = 0.017636684;
        internal const double _factorTWIPS = 20;
        
        private UnitConverter()
        {
        } 

        public static double MillimeterToPoint(double mm)
        {
            return mm / _factorPoint;
        }

        public static double MillimeterToDxa(double mm)
        {
            return mm / _factorDxa;
        }

        public static double DxaToMillimeter(double dxa)
        {
            return dxa * _factorDxa;
        }

        public static double PointToTWIPS(double point)
        {
            return point * _factorTWIPS;
        }

        public static double PointToMM(double point)
        {
            return point * _factorPoint;
        }

        /// The font size is creates as 12/24, 13/26 etc. So we have to round the value to a value
        /// that can be divided by 2. 13/26 would be wrong and will be rounded to 14/26.
        public static string RoundValueAndSetCorrectDecimalDelimiter(double value)
        {
            // Rounds to the nearest even number, halves away from zero: 13 → 14, 25 → 26, 12.9 →
            // 12.
            return (Math.Round(value / 2, MidpointRounding.AwayFromZero) * 2).ToString().Replace(",", ".");
        }

        public static double RoundValue(double value)
        {
            return (Math.Round(value / 2, MidpointRounding.AwayFromZero) * 2);
        }

        /// <summary>
        /// Rounds up to the next tenth: 1.31 → 1.4, while 1.3 stays 1.3. (int) truncates toward
        /// zero, so negatives move toward zero: -1.35 → -1.3.
        /// </summary>
        public static double RoundToCeiling(double value)
        {
            double fraction = value - (int)value;

            if (fraction == 0)
                return value;

            // rounded first, so that the binary error of the subtraction (1.3 - 1 = 0.30000000000000004) does not count as a further tenth
            fraction = Math.Round(fraction * 10, 9);
            fraction = Math.Ceiling(fraction);

            // Whole part plus the tenths, e.g. 2.01 → 2 + 1 / 10 = 2.1.
            return (int)value + fraction / 10;
        }
    }
}
