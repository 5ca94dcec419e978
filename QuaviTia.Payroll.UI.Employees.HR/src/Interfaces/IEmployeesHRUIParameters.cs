/*
 * Base UI parameters for this module, adding the payroll user id.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IEmployeesHRUIParameters : IUIParameters
	{
		string PayrollUserId { get; }
	}
}
