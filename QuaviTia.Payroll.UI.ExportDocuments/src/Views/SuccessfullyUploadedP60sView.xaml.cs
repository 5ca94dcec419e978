namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// Interaction logic for SuccessfullyUploadedP60sView: the P60 upload's success dialog; its view model is SuccessfullyUploadedP60sViewModel.
	/// </summary>
	public partial class SuccessfullyUploadedP60sView
	{
		public SuccessfullyUploadedP60sView()
		{
			InitializeComponent();
		}
	}
}
