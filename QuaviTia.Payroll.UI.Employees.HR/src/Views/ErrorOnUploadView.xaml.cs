using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for ErrorOnUploadView.xaml
	/// </summary>
	public partial class ErrorOnUploadView : UserControl
	{
		public ErrorOnUploadView()
		{
			// This derives from the plain UserControl, not from CustomUserControl.
			this.InitializeComponent();
		}
	}
}
