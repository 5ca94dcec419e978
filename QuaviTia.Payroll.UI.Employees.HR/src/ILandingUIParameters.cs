/*
 * Landing view parameters that add a flag for whether the cache is preserved.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
namespace QuaviTia.Payroll.UI.Employees.HR
{
	public interface ILandingUIParameters : IEmployeesHRUIParameters, IUIParameters
	{
		bool PreserveCache { get; }
	}
}
