using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
///     Interaction logic for UnsuccessfulUpdateView.xaml
/// </summary>
public partial class UnsuccessfulUpdateView
{
    /// <summary>
    /// Only builds the XAML-defined content; there is no code-behind logic.
    /// </summary>
    public UnsuccessfulUpdateView()
    {
        InitializeComponent();
    }
}
