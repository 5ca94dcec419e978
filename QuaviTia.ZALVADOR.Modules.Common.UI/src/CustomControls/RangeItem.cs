namespace Common.UI.CustomControls
{
    using System.Windows.Media;

    /// <summary>
    /// One band of a range bar: from and to, its title, the brush it is drawn with, and whether
    /// its limits are labelled.
    /// </summary>
    public class RangeItem
    {
        public double From { get; set; }

        public double To { get; set; }

        public string Title { get; set; }

        public Brush Background { get; set; }

        public bool ShowLabels { get; set; }
    }
}
