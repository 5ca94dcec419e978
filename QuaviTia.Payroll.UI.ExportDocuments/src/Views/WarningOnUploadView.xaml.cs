namespace QuaviTia.Payroll.UI.ExportDocuments.Views
{
	/// <summary>
	/// Interaction logic for WarningOnUploadView.
	/// </summary>
	public partial class WarningOnUploadView
	{
		/// <summary>
		/// Initializes a new instance of the WarningOnUploadView class.
		/// </summary>
		public WarningOnUploadView()
		{
			// Builds the controls declared in the XAML; this view has no code-behind logic.
			InitializeComponent();
		}
	}
}
