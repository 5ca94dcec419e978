/*
 * Pairs an updated employee wrapper with the boolean result of its update.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IUpdateResult
	{
		UpdatedEmployeeWrapper Wrapper { get; }
		IResult<bool> Result { get; }
	}
}
