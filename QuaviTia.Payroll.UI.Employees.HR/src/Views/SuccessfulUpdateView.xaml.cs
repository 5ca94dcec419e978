/*
 * Code-behind for a confirmation view that, once loaded, moves keyboard focus to its FinishCommand
 * element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
///     Interaction logic for SuccessfulUpdateView.xaml
/// </summary>
public partial class SuccessfulUpdateView : UserControl
{
    public SuccessfulUpdateView()
    {
        InitializeComponent();
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Queued at Input priority, which runs after pending layout and render work, so focus
        // lands once the view is ready.
        Dispatcher.BeginInvoke(() =>
            Keyboard.Focus(FinishCommand),
            System.Windows.Threading.DispatcherPriority.Input);
    }
}
