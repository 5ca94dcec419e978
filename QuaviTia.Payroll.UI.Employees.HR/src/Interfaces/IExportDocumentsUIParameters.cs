/*
 * Read-only parameters for exporting documents: an immutable list of employee references, the tax
 * year end, the process date and the payroll version, plus the inherited user id.
 */
using System;
using System.Collections.Immutable;
using QuaviTia.Payroll.UI.Common.Interfaces;
namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IExportDocumentsUIParameters : IEmployeesHRUIParameters, IUIParameters
	{
		IImmutableList<int> EmployeeReferences { get; }
		int TaxYearEnd { get; }
		DateTime ProcessDate { get; }
		string PayrollVersion { get; }
	}
}
