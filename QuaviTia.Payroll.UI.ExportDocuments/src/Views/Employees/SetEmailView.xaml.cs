using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views.Employees
{
	/// <summary>
	/// Interaction logic for SetEmailView.
	/// </summary>
	public partial class SetEmailView : UserControl
	{
		/// <summary>
		/// Initializes a new instance of SetEmailView.
		/// </summary>
		public SetEmailView()
		{
			// Builds the controls declared in the XAML; this view has no code-behind logic.
			InitializeComponent();
		}
	}
}
