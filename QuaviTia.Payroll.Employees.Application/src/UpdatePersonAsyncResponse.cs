using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Person Update Response
    /// </summary>
    public class UpdatePersonAsyncResponse : BaseResponse
    {
    }
}
