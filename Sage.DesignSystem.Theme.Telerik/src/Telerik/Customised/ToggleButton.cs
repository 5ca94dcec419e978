/*
 * Concrete toggle button with its own default style that lets an enclosing ToggleButtonGroup
 * decide whether a click takes effect.
 */
using Sage.DesignSystem.Theme.Telerik.Telerik.Customised;
using Telerik.Windows.Controls;
using System.Linq;
using System.Windows;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public class ToggleButton : SageToggleButton
    {
        static ToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleButton),
                new FrameworkPropertyMetadata(typeof(ToggleButton)));
        }

        protected override void OnClick()
        {
            var group = this.GetParents().OfType<ToggleButtonGroup>().FirstOrDefault();
            // The nearest ancestor group can veto the click. When HandleButtonClick returns false,
            // base.OnClick is skipped, so the checked state does not toggle and Click is not
            // raised. With no group, the click goes ahead.
            if (group != null && !group.HandleButtonClick(this))
                return;

            base.OnClick();
        }
    }
}
