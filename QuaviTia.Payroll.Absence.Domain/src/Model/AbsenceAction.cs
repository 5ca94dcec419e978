/*
 * Pairs a string absence id with its actioned flag.
 */
namespace QuaviTia.Payroll.Absence.Domain.Model {
    public class AbsenceAction {

        public string AbsenceId { get; set; }

        public bool IsActioned { get; set; }
    }
}
