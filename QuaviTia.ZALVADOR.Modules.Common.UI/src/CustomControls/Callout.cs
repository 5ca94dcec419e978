namespace Common.UI.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Content shown in a popup with a pointer towards what it refers to; AnchorAlignment says
    /// on which side, and where along it, the pointer sits.
    /// </summary>
    public class Callout : ContentControl
    {
        public static readonly DependencyProperty AnchorAlignmentProperty =
            DependencyProperty.Register(nameof(AnchorAlignment), typeof(AnchorAlignment), typeof(Callout), new FrameworkPropertyMetadata(AnchorAlignment.TopLeft, FrameworkPropertyMetadataOptions.AffectsRender));

        public AnchorAlignment AnchorAlignment
        {
            get { return (AnchorAlignment)GetValue(AnchorAlignmentProperty); }
            set { SetValue(AnchorAlignmentProperty, value); }
        }
    }
}
