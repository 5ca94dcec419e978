using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
/// Interaction logic for UpdateUnsuccessfuluploadView.xaml
/// </summary>
public partial class UpdateUnsuccessfulUploadView : UserControl
{
    /// <summary>
    /// Nothing beyond the XAML content is built here.
    /// </summary>
    public UpdateUnsuccessfulUploadView()
    {
        InitializeComponent();
    }
}
