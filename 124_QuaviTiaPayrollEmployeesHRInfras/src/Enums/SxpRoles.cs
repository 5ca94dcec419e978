namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    /// <summary>
    /// Member order sets the numeric values, so reordering changes any stored numbers.
    /// </summary>
    public enum SxpRoles
    {
        PayrollAdmin,
        BusinessAdmin,
        HRAdmin
    }
}
