/*
 * Delete-from-cache result; the success flag and messages come from the base response.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteImportCachePersonAsyncResponse : BaseResponse
    {
        public DeleteImportCachePersonAsyncResponse()
        {
        }
    }
}
