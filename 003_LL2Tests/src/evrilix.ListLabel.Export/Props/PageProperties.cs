namespace evrilix.ListLabel.Export.Props
{
    /// <summary>
    /// Page size (1/1000 mm), margins (1/1000 mm) and orientation (1 = portrait, 2 = landscape) of a page.
    /// </summary>
    public class PageProperties
    {
        public int Orientation { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int MarginLeft { get; set; }
        public int MarginBottom { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }

        /// <summary>
        /// Defaults to portrait A4, 210 × 297 mm in 1/1000 mm. Margins stay 0.
        /// </summary>
        public PageProperties()
        {
            Orientation = 1;
            Width = 210000;
            Height = 297000;
        }
    }
}
