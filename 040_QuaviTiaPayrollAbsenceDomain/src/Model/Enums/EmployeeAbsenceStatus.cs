namespace QuaviTia.Payroll.Absence.Domain.Model.Enums {
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member.
    /// </summary>
    public enum EmployeeAbsenceStatus {
        SUBMITTED = 1,
        ACCEPTED = 2,
        REJECTED = 3
    }
}
