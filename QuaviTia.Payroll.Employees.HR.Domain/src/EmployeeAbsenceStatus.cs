namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The members start at 1, so default(EmployeeAbsenceStatus) is 0, which is not a named member.
    /// </summary>
    public enum EmployeeAbsenceStatus
    {
        SUBMITTED = 1,

        ACCEPTED = 2,

        REJECTED = 3,

        // The names the absence mappings and the documents client give the same states.
        Submitted = SUBMITTED,
        Requested = SUBMITTED,
        Accepted = ACCEPTED,
        Approved = ACCEPTED,
        Imported = ACCEPTED,
        Rejected = REJECTED
    }
}
