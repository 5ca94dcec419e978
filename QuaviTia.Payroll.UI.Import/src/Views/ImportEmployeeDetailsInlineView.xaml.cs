/*
 * Code-behind for an inline employee details control. When it loads, it finds the first
 * ToggleButton inside the visual tree of DropdownSelect and focuses it. It also swallows Backspace
 * presses from a combo box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;

namespace QuaviTia.Payroll.UI.Import.Views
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
                // Marking the preview event handled stops Backspace from reaching the control's
                // own key handling.
                e.Handled = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var comboBox = FindToggle(DropdownSelect);
            // The search returns null when no ToggleButton exists in the tree, so focusing is
            // skipped in that case.
            comboBox?.Focus();
        }

        // Helper functions
        private static ToggleButton FindToggle(DependencyObject d)
        {
            // This is a depth-first search over the visual children in order: a child that is a
            // ToggleButton is returned, otherwise that child's subtree is searched. Null results
            // are skipped, so the query stops lazily at the first match and gives null when none
            // is found.
            var toggle = Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(d))
                .Select(i => VisualTreeHelper.GetChild(d, i))
                .SelectMany(child =>
                {
                    var tb = child as ToggleButton;
                    return tb != null ? new[] { tb } : new[] { FindToggle(child) };
                })
                .FirstOrDefault(x => x != null);

            return toggle;
        }
    }
}
