using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views;

/// <summary>
/// Interaction logic for LandingView.xaml
/// </summary>
public partial class LandingView : CustomUserControl
{
    /// <summary>
    /// All markup and bindings live in the XAML; this constructor only builds it.
    /// </summary>
    public LandingView()
    {
        InitializeComponent();
    }
}
