/*
 * Code-behind for the registration view; the constructor only loads the XAML content through
 * InitializeComponent.
 */
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.WageVerification.Views
{
    /// <summary>
    /// Interaction logic for RegistrationView.xaml
    /// </summary>
    public partial class RegistrationView : CustomUserControl
    {
        public RegistrationView()
        {
            InitializeComponent();
        }
    }
}
