namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    /// <summary>
    /// Member order sets the numeric values, so reordering changes any stored numbers.
    /// </summary>
    public enum SxpRoles
    {
        PayrollAdmin,
        BusinessAdmin,
        HRAdmin,

        // The roles a new HR user is given in the product instance, by the names the organisation
        // client gives them: the core (business) role, the employees product role and the payroll
        // module role.
        CoreProduct = BusinessAdmin,
        EmployeesProduct = HRAdmin,
        EmployeesModule = PayrollAdmin
    }
}
