/*
 * Groups a cached employee absence with the payroll person it belongs to and the validation result
 * for that pairing, so the three travel together.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Domain.Core.Model;
namespace QuaviTia.Payroll.Absence.Application.Aggregates
{
    public class CombinedEmployeeAbsence
    {
        public Domain.Model.CacheEmployeeAbsence CacheEmployeeAbsence { get; set; }
        public Person PayrollEmployee { get; set; }
        public ValidationResult ValidationResults { get; set; }
    }
}
