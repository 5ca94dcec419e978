using AutoMapper;
using FluentValidation.Results;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Shared.Presentation
{
    /// <summary>
    /// Acts as a collector class to allow all relevant information about an employee to be edited in one object
    /// </summary>
    [AutoMap(typeof(CombinedEmployee), ReverseMap = true)]
    public class CombinedEmployeeDto
    {
        public PersonDto PayrollEmployee { get; set; }
        public PersonDto CacheEmployee { get; set; }
        /// <summary>
        /// Holds the result of comparing the two versions of the employee; it is null until a
        /// comparison has run.
        /// </summary>
        public ComparisonResult Differences { get; set; }
        public ValidationResult ValidationResults { get; set; }
    }
}
