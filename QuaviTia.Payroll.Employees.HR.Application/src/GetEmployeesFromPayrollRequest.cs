/*
 * Request for employees read from payroll, selected by employee reference.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using Common;
	using MediatR;
	using System.Collections.Generic;

	public class GetEmployeesFromPayrollRequest : IRequest<GetEmployeesFromPayrollResponse>
	{
		/// <summary>
		/// The constructor overwrites this empty default, so a null argument leaves the property
		/// null.
		/// </summary>
		public IReadOnlyCollection<int> EmployeeReferences { get; } = new List<int>();

		public GetEmployeesFromPayrollRequest(
			IReadOnlyCollection<int> employeeReferences)
		{
			EmployeeReferences = employeeReferences;
		}
	}
}
