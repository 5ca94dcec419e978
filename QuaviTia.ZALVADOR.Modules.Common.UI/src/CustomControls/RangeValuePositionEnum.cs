namespace Common.UI.CustomControls
{
    /// <summary>
    /// The Range Value Position Enumeration.
    /// </summary>
    public enum RangeValuePositionEnum
    {
        /// <summary>
        /// The values ae positioned above the slider
        /// </summary>
        Above,

        /// <summary>
        /// The values are positioned below the slider
        /// </summary>
        Below
    }
}
