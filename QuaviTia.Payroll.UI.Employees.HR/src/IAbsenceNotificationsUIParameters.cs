/*
 * Parameters for an absence notifications view: the employee's reference, forename and surname,
 * plus the inherited user id.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
namespace QuaviTia.Payroll.UI.Employees.HR
{
	public interface IAbsenceNotificationsUIParameters : IEmployeesHRUIParameters, IUIParameters
	{
		int EmployeeReference { get; }
		string Forename { get; }
		string Surname { get; }
	}
}
