using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// The historical payslips upload's first step, the period; its view model is
	/// UploadHistoricalPayslipsViewModel.
	/// </summary>
	public partial class UploadHistoricalPayslipsView : CustomUserControl
	{
		public UploadHistoricalPayslipsView()
		{
			InitializeComponent();
		}
	}
}
