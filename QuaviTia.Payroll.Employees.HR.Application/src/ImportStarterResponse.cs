/*
 * Adds nothing to BaseResponse; Succeeded and Messages are its whole content.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportStarterResponse : BaseResponse
    {

    }
}
