/*
 * Code-behind for a plain UserControl whose constructor only builds its XAML-declared layout via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for SuccessfullyUploadedPayslipsView.xaml
	/// </summary>
	public partial class SuccessfullyUploadedPayslipsView : UserControl
	{
		public SuccessfullyUploadedPayslipsView()
		{
			this.InitializeComponent();
		}
	}
}
