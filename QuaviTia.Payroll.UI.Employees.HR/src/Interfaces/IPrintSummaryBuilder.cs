/*
 * Renders a payslips summary report as a WPF FlowDocument.
 */
using System.Windows.Documents;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IPrintSummaryBuilder
	{
		FlowDocument Build(IOnlinePayslipsSummaryReport report);
	}
}
