/*
 * Code-behind for a CustomUserControl whose constructor only builds the XAML-declared layout
 * through InitializeComponent.
 */
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
	/// <summary>
	/// Interaction logic for ManageEmployeesView.xaml
	/// </summary>
	public partial class ManageEmployeesView : CustomUserControl
	{
		public ManageEmployeesView()
		{
			InitializeComponent();
		}
	}
}
