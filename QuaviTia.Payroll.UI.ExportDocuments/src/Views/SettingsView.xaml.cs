using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
    /// <summary>
    /// The online documents settings screen; its view model is SettingsViewModel.
    /// </summary>
    public partial class SettingsView : CustomUserControl
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
