using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
///     Interaction logic for UnsuccessfulImportView.xaml
/// </summary>
public partial class UnsuccessfulImportView
{
    /// <summary>
    /// No base class is named here; the XAML part of this partial class supplies it.
    /// </summary>
    public UnsuccessfulImportView()
    {
        InitializeComponent();
    }
}
