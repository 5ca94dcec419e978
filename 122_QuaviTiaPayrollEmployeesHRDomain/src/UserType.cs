namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public enum UserType
    {
        /// <summary>
        /// CurrentUser is the default zero value.
        /// </summary>
        CurrentUser,

        ValidPayrollUsers,
        
        Selection
    }
}
