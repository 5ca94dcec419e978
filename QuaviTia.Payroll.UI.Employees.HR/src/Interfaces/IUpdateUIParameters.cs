using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
    /// <summary>
    /// The parameters of the HR employee updates screen opened on its own: the signed-in payroll
    /// user.
    /// </summary>
    public interface IUpdateUIParameters : IEmployeesHRUIParameters, IAuthenticatedUIParameters
    {
    }
}
