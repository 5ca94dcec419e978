using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Result for the AddPerson command
    /// </summary>
    public class AddPersonResponse : BaseResponse
    {
    }
}
