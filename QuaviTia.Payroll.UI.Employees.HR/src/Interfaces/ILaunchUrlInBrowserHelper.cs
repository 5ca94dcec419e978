/*
 * Opens a URL in a browser, given an owner window and a dialog service.
 */
using System.Windows;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface ILaunchUrlInBrowserHelper
	{
		void LaunchUrlInBrowser(Window owner, SageDialogService dialogService, string url);
	}
}
