/*
 * Filters for employee lists. Every member except All has a Description attribute holding its
 * display text. The member names say OnlinePayslips, while the descriptions say Online Documents.
 */
using System.ComponentModel;

namespace ED.UI
{
    public enum OnlineReportsEmployeeFilterTypes
    {
        All = 0,
        [Description("Employees set to receive Online Documents")]
        EmployeesWithOnlinePayslips = 1,
        [Description("Employees not set to receive Online Documents")]
        EmployeesWithoutOnlinePayslips = 2,
        [Description("Employees with an email address")]
        EmployeesWithEmailAddress = 3,
        [Description("Employees without an email address")]
        EmployeesWithoutEmailAddress = 4,
        [Description("Employees with an invalid email address")]
        EmployeesWithInvalidEmailAddress = 5,
    }
}
