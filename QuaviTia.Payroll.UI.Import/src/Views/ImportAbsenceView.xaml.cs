using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Import.Views
{
    /// <summary>
    /// The absence import screen; its view model is ImportAbsenceViewModel.
    /// </summary>
    public partial class ImportAbsenceView : CustomUserControl
    {
        public ImportAbsenceView()
        {
            InitializeComponent();
        }
    }
}
