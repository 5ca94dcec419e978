/*
 * Carries only the success flag and messages inherited from BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class RemoveEmployeeUpdatesFromImportCacheResponse : BaseResponse
    {
    }
}
