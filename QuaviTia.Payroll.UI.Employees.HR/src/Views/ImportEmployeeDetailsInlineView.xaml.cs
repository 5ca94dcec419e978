/*
 * Code-behind for a WPF control that blocks Backspace in a combo box and, on load, focuses the
 * first ToggleButton found inside DropdownSelect, or nothing if there is none.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class ImportEmployeeDetailsInlineView : UserControl
    {
        public ImportEmployeeDetailsInlineView()
        {
            InitializeComponent();
        }

        private void OnComboPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {
                // Handling Backspace in the tunnelling preview stage stops it from ever reaching
                // the combo box.
                e.Handled = true;
            }
        }

        #region Keyboard focus handling

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            FindToggleButton(DropdownSelect)?.Focus();
        }

        internal static ToggleButton FindToggleButton(DependencyObject parent)
        {
            // The search is depth-first: each child is either a ToggleButton or the result of
            // searching its own subtree, and a leaf yields null. Because the query is lazy,
            // FirstOrDefault stops at the first hit, so later siblings are never searched.
            return Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(parent))
                .Select(i => VisualTreeHelper.GetChild(parent, i))
                .SelectMany(child => child is ToggleButton toggleButton
                    ? new[] { toggleButton }
                    : new[] { FindToggleButton(child) })
                .FirstOrDefault(x => x != null);
        }

        #endregion
    }
}
