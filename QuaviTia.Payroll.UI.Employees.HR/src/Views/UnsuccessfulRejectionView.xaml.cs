using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
///     Interaction logic for UnsuccessfulRejectionView.xaml
/// </summary>
public partial class UnsuccessfulRejectionView
{
    /// <summary>
    /// The base class comes from the XAML part of this partial class.
    /// </summary>
    public UnsuccessfulRejectionView()
    {
        InitializeComponent();
    }
}
