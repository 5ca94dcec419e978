/*
 * Classifies an employee change as none, starter, leaver or update.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public enum EmployeeUpdateType
    {
        None = 0,

        Starter = 1,

        Leaver = 2,

        Update = 3
    }
}
