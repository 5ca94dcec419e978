using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    /// <summary>
    /// The design system's keyboard-focus outline: a rounded rectangle drawn just outside the adorned
    /// element, following its corner radius where it has one.
    /// </summary>
    public class SageFocusAdorner : Adorner
    {
        private const double Gap = 2;
        private static readonly Pen OutlinePen = CreatePen();

        public SageFocusAdorner(UIElement adornedElement) : base(adornedElement)
        {
            IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var size = AdornedElement.RenderSize;
            var bounds = new Rect(-Gap, -Gap, size.Width + 2 * Gap, size.Height + 2 * Gap);
            var radius = AdornedElement is IHasCorners corners ? corners.CornerRadius.TopLeft + Gap : Gap;
            drawingContext.DrawRoundedRectangle(null, OutlinePen, bounds, radius, radius);
        }

        private static Pen CreatePen()
        {
            var pen = new Pen(new SolidColorBrush(Color.FromRgb(0xFF, 0xBC, 0x00)), 2);
            pen.Freeze();
            return pen;
        }
    }
}
