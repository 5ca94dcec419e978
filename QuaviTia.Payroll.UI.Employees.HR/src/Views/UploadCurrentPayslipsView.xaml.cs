/*
 * Code-behind for a CustomUserControl that adds no logic beyond InitializeComponent building the
 * layout declared in its XAML.
 */
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for UploadCurrentPayslipsView.xaml
	/// </summary>
	public partial class UploadCurrentPayslipsView : CustomUserControl
	{
		public UploadCurrentPayslipsView()
		{
			this.InitializeComponent();
		}
	}
}
