/*
 * Contract for publishing payslips. The caller sets the employees, either a publish date or the
 * publish-immediately flag, the portal URL, a token and the report layout path, then awaits
 * PublishPayslipsAsync.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IPayslipPublishService
	{
		ObservableCollection<PayslipsSummaryWrapper> Employees { get; set; }

		DateTime SelectedPublishDate { get; set; }

		bool IsPublishImmediatelySelected { get; set; }

		string SageHrPortalUrl { get; set; }

		string Token { get; set; }

		string ReportLayoutPath { get; set; }
		/// <summary>
		/// The progress reporter, owner window and completion callback are optional and default to
		/// null.
		/// </summary>
		Task PublishPayslipsAsync(IProgress<string> progress = null, Window owner = null, Action onComplete = null);
	}
}
