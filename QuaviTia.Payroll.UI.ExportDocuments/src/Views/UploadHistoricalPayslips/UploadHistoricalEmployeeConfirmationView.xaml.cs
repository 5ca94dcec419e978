using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views.UploadHistoricalPayslips
{
	/// <summary>
	/// Interaction logic for UploadHistoricalEmployeeConfirmationView.
	/// </summary>
	public partial class UploadHistoricalEmployeeConfirmationView
	{
		/// <summary>
		/// Initializes a new instance of the UploadHistoricalEmployeeConfirmationView class.
		/// </summary>
		public UploadHistoricalEmployeeConfirmationView()
		{
			// Builds the controls declared in the XAML; the confirmation table has no selection
			// handling here.
			InitializeComponent();
		}
	}
}
