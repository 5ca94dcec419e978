namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public enum UserType
    {
        /// <summary>
        /// CurrentUser is the default zero value.
        /// </summary>
        CurrentUser,

        ValidPayrollUsers,
        
        Selection,

        // The names the access rights screen gives the signed-in user and the listed users.
        Self = CurrentUser,
        User = ValidPayrollUsers
    }
}
