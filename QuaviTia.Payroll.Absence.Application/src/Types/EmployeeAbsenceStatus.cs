namespace QuaviTia.Payroll.Absence.Application.Types
{
    /// <summary>
    /// Values start at 1, so the default value 0 matches no named status.
    /// </summary>
    public enum EmployeeAbsenceStatus
    {
        SUBMITTED = 1,
        
        ACCEPTED = 2,
        
        REJECTED = 3,

        // The names the import screen gives the states it sets: imported into the payroll, or
        // ignored (turned down).
        RetrievedSuccessfully = ACCEPTED,
        Ignored = REJECTED,

        // Every status: the absences are read with no status filter.
        All = 4
    }
}
