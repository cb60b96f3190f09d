namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Converts the engine's units to PowerPoint units.
    /// </summary>
    public static class PowerPointExportHelper
    {
        // 1/1000 mm to EMUs (1 mm = 36000 EMUs)
        public static double ConvertToPowerPointCoordinates(double value)
        {
            return value * 36.0;
        }

        // Points to hundredths of a point
        public static double ConvertFontSize(double fontSize)
        {
            return fontSize * 100.0;
        }
    }
}
