/*
 * Pairs a payroll-side Person with a cache-side Person, alongside a CompareNetObjects comparison
 * result and a FluentValidation result.
 */
using FluentValidation.Results;
using KellermanSoftware.CompareNetObjects;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class CombinedEmployee
    {
        public Person PayrollEmployee { get; set; }

        public Person CacheEmployee { get; set; }

        public ComparisonResult Differences { get; set; }

        public ValidationResult ValidationResults { get; set; }
    }
}
