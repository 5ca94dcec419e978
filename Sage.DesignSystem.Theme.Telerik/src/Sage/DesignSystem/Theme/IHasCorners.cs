/*
 * Contract for elements that expose a settable WPF CornerRadius for rounded corners.
 */
using System.Windows;

namespace Sage.DesignSystem.Theme
{
    public interface IHasCorners
    {
        CornerRadius CornerRadius { get; set; }
    }
}
