namespace Common.UI.CustomControls
{
    /// <summary>
    /// A value marked on a range bar, titled, above or below the bar.
    /// </summary>
    public class RangeItemValue
    {
        public string Title { get; set; }

        public double Value { get; set; }

        public RangeValuePositionEnum Position { get; set; }
    }
}
