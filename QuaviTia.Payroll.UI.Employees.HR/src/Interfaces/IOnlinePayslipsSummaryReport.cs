/*
 * Data for a payslips summary: when it was created, the process period, the employer name, the
 * total payslip count and a list of employee strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IOnlinePayslipsSummaryReport
	{
		DateTime SummaryCreated { get; set; }
		string ProcessPeriod { get; set; }
		string EmployerName { get; set; }
		int TotalPayslipsCount { get; set; }
		List<string> Employees { get; set; }
	}
}
