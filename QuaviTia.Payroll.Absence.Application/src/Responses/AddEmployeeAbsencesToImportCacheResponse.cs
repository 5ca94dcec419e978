/*
 * Result of filling the import cache; it carries only BaseResponse's success and messages.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class AddEmployeeAbsencesToImportCacheResponse : BaseResponse
    {
    }
}
