/*
 * A Person record that also carries an EmployeeUpdateType value.
 */
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class EmployeeUpdate : Payroll.Domain.Core.Model.Person
	{
		public EmployeeUpdateType EmployeeUpdateType { get; set; }
	}
}
