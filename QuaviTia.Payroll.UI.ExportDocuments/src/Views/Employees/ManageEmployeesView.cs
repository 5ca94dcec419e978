using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.Views.Employees
{
	/// <summary>
	/// Interaction logic for ManageEmployeesView.
	/// </summary>
	public partial class ManageEmployeesView
	{
		/// <summary>
		/// Initializes a new instance of the ManageEmployeesView class.
		/// </summary>
		public ManageEmployeesView()
		{
			// Builds the controls declared in the XAML; the employees table has no code-behind
			// handling.
			InitializeComponent();
		}
	}
}
