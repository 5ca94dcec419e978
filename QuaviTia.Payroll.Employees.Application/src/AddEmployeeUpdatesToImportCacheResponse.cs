/*
 * Outcome of keeping fetched employee updates in the import cache.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddEmployeeUpdatesToImportCacheResponse : BaseResponse
    {
    }
}
