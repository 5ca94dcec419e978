namespace QuaviTia.Payroll.Absence.Application.Types
{
    /// <summary>
    /// Values start at 1, so the default value 0 matches no named status.
    /// </summary>
    public enum EmployeeAbsenceStatus
    {
        SUBMITTED = 1,
        
        ACCEPTED = 2,
        
        REJECTED = 3
    }
}
