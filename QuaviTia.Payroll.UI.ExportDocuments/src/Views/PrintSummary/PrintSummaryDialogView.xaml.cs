using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views.PrintSummary
{
	/// <summary>
	/// Interaction logic for PrintSummaryDialogView.
	/// </summary>
	public partial class PrintSummaryDialogView
	{
		/// <summary>
		/// Initializes a new instance of the PrintSummaryDialogView class.
		/// </summary>
		public PrintSummaryDialogView()
		{
			// Builds the controls declared in the XAML; the print summary has no code-behind
			// logic.
			InitializeComponent();
		}
	}
}
