/*
 * Defines a SageButton subclass that has its own default theme style and defaults its Variant to
 * Action.
 */
using System.Windows;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public class MajorButton : SageButton
    {
        static MajorButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MajorButton),
                new FrameworkPropertyMetadata(typeof(MajorButton)));
            VariantProperty.OverrideMetadata(typeof(MajorButton), new FrameworkPropertyMetadata(Variant.Action));
        }
    }
}
