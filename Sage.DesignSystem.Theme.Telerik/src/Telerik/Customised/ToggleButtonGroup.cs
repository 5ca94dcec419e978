using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    /// <summary>
    /// Holds design-system toggle buttons. In Exclusive mode exactly one of them is checked: a click
    /// on the checked one is refused, a click on another unchecks the rest. In Multiple mode each
    /// button toggles on its own.
    /// </summary>
    public class ToggleButtonGroup : ItemsControl
    {
        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(SelectionMode), typeof(ToggleButtonGroup),
                new FrameworkPropertyMetadata(SelectionMode.Exclusive));

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        /// <summary>Decides a click on one of the group's buttons; false means the click changes nothing.</summary>
        public bool HandleButtonClick(ToggleButton button)
        {
            if (SelectionMode == SelectionMode.Multiple)
            {
                return true;
            }
            if (button.IsChecked == true)
            {
                return false;
            }
            foreach (var other in this.ChildrenOfType<ToggleButton>().Where(b => !ReferenceEquals(b, button)))
            {
                other.IsChecked = false;
            }
            return true;
        }
    }
}
