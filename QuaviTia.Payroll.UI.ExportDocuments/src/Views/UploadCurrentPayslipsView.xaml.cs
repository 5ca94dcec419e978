using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// The current payslips upload screen; its view model is UploadCurrentPayslipsViewModel.
	/// </summary>
	public partial class UploadCurrentPayslipsView : CustomUserControl
	{
		public UploadCurrentPayslipsView()
		{
			InitializeComponent();
		}
	}
}
