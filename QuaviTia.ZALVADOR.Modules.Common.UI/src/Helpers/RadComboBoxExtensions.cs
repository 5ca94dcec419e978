/*
 * Turns a RadComboBox's drop-down off and on by collapsing or showing the Path named DropDownIcon
 * and by swallowing or allowing left mouse presses.
 */
using System.Windows.Input;
using System.Windows.Shapes;
using Telerik.Windows.Controls;

namespace Common.UI.Helpers
{
    public static class RadComboBoxExtensions
    {
        const string GLYPH_NAME = "DropDownIcon";
        public static void DisableComboDropDown(this RadComboBox combo)
        {
            // If no such Path is found, for example before the template is applied, only the mouse
            // blocking takes effect.
            var dropDownGlyph = combo.FindChild<Path>(GLYPH_NAME);
            if (dropDownGlyph != null)
            {
                dropDownGlyph.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Each Disable adds one handler and each Enable removes one, so two Disables need two
            // Enables before clicks work again.
            combo.PreviewMouseLeftButtonDown += HandlePreviewLeftButtonDown;
        }

        static void HandlePreviewLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the preview event handled stops the press from reaching the combo, so it
            // cannot open.
            e.Handled = true;
        }

        public static void EnableComboDropDown(this RadComboBox combo)
        {
            var dropDownGlyph = combo.FindChild<Path>(GLYPH_NAME);
            if (dropDownGlyph != null)
            {
                dropDownGlyph.Visibility = System.Windows.Visibility.Visible;
            }
            combo.PreviewMouseLeftButtonDown -= HandlePreviewLeftButtonDown;
        }
    }
}
