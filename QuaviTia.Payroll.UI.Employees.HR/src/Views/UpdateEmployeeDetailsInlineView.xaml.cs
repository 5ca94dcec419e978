/*
 * Code-behind for an inline edit view that blocks Backspace in a combo box and, on load, focuses
 * the first ToggleButton inside DropdownSelect.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
/// Interaction logic for UpdateEmployeeDetailsInlineView.xaml
/// </summary>
public partial class UpdateEmployeeDetailsInlineView : UserControl
{
    public UpdateEmployeeDetailsInlineView()
    {
        InitializeComponent();
    }
    private void OnComboPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Handling Backspace in the tunneling preview phase stops the combo box from receiving it.
        if (e.Key is Key.Back)
        {
            e.Handled = true;
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        FindToggleButton(DropdownSelect)?.Focus();
    }

    /// <summary>
    /// Depth-first search: each child is either a ToggleButton or searched recursively; null
    /// results are skipped, so null means none was found.
    /// </summary>
    internal static ToggleButton FindToggleButton(DependencyObject d) =>
        Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(d))
            .Select(i => VisualTreeHelper.GetChild(d, i))
            .SelectMany<DependencyObject, ToggleButton>(child =>
                child is ToggleButton toggleButton ? [toggleButton] : [FindToggleButton(child)])
            .FirstOrDefault(x => x is not null);
}
