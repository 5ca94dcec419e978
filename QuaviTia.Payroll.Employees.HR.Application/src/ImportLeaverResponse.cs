using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Outcome of importing one leaver into payroll: success, or the messages saying why not.
    /// </summary>
    public class ImportLeaverResponse : BaseResponse
    {
    }
}
