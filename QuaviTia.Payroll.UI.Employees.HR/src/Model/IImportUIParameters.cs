using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    /// <summary>
    /// The parameters of the HR import screen opened on its own: the signed-in payroll user.
    /// </summary>
    public interface IImportUIParameters : IEmployeesHRUIParameters, IAuthenticatedUIParameters
    {
    }
}
