namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// Interaction logic for ErrorOnUploadView: the upload error dialog; its view model is ErrorOnUploadViewModel.
	/// </summary>
	public partial class ErrorOnUploadView
	{
		public ErrorOnUploadView()
		{
			InitializeComponent();
		}
	}
}
