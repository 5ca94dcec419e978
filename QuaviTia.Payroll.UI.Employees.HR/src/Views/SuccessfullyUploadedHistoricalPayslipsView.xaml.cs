/*
 * Code-behind for a plain UserControl whose only work is building the layout declared in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for SuccessfullyUploadedHistoricalPayslipsView.xaml
	/// </summary>
	public partial class SuccessfullyUploadedHistoricalPayslipsView : UserControl
	{
		public SuccessfullyUploadedHistoricalPayslipsView()
		{
			this.InitializeComponent();
		}
	}
}
