namespace evrilix.ListLabel.Export
{
    /// <summary>
    /// Fill kinds of the shapes (fill pattern 1 = solid, 2 = gradient vertical, 3 = gradient horizontal).
    /// </summary>
    public enum FillTypeValues
    {
        /// <summary>
        /// Implicit values start at 0, so Solid is 0, not fill pattern 1.
        /// </summary>
        Solid,
        GradientHorizontal,
        GradientVertical
    }
}
