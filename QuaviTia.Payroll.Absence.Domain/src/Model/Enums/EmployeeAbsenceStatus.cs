using System.ComponentModel;

namespace QuaviTia.Payroll.Absence.Domain.Model.Enums {
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member. The descriptions are the
    /// statuses as the self-service absence API names them in its filters.
    /// </summary>
    public enum EmployeeAbsenceStatus {
        [Description("PENDING")]
        SUBMITTED = 1,
        [Description("APPROVED")]
        ACCEPTED = 2,
        [Description("REJECTED")]
        REJECTED = 3
    }
}
