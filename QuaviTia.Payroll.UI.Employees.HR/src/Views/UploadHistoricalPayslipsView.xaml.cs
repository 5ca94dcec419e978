/*
 * Code-behind for a CustomUserControl whose only work is building the layout declared in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for UploadHistoricalPayslipsView.xaml
	/// </summary>
	public partial class UploadHistoricalPayslipsView : CustomUserControl
	{
		public UploadHistoricalPayslipsView()
		{
			this.InitializeComponent();
		}
	}
}
