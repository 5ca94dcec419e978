using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.AbsenceNotifications
{
    /// <summary>
    /// The parameters of the absence notifications screen: the API parameters and the employee
    /// whose notifications are shown (a reference below 1 for all employees).
    /// </summary>
    public interface IAbsenceNotificationsUIParameters : IUIParameters
    {
        int EmployeeReference { get; }
        string Forename { get; }
        string Surname { get; }
    }
}
