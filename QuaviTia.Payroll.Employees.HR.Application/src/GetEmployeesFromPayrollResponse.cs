/*
 * Result carrying the payroll employees as Person records; it is null until a handler sets it.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;
	using QuaviTia.Payroll.Domain.Core.Model;

	public class GetEmployeesFromPayrollResponse : BaseResponse
	{
		public ICollection<Person> Employees { get; set; }
	}
}
