/*
 * Builds the display rows for one employment on the employee details screen by pairing each field
 * of the database copy with the same field of the cached copy. Thirteen top-level employment
 * fields become rows through the inherited GetViewModel, each under a path built from the zone.
 * The department, starter checklist, P45 and salary generators then run in that order with the
 * same comparison result, validation results and zone, and their rows follow the top-level ones.
 * Nothing is produced when there is no cached employment.
 */
#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// <see cref="EmploymentDto" />
    /// </summary>
    public class EmploymentPropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        /// <summary>
        /// Both arguments go to the base helper. The nested generators below are built from the
        /// inherited comparisonResult and validationResults, so every row in the result is judged
        /// against the same data.
        /// </summary>
        public EmploymentPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        /// <param name="payrollDto">Employment from employee in database</param>
        /// <param name="cacheDto">Employment from employee in cache</param>
        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollDto, EmploymentDto cacheDto, string zone)
        {
            // payrollDto may be null; cacheDto alone decides whether anything is produced.
            return GenerateDisplayProperties(payrollDto, cacheDto, zone);
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        /// <param name="payrollItem">Employment from employee in database</param>
        /// <param name="cacheItem">Employment from employee in cache</param>
        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            // A missing cached employment gives an empty list, and none of the nested generators
            // run, even when the database copy exists.
            if (cacheItem == null)
            {
                return properties;
            }

            // payrollItem is read through ?. because it may be null, and its values then arrive as
            // null. With zone "Employments[0]" the first row's path is "Employments[0].EndDate".
            var mainProperties = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, $"{zone}.EndDate", zone),
                GetViewModel(payrollItem, payrollItem?.JobTitle, cacheItem, cacheItem.JobTitle, $"{zone}.JobTitle", zone),
                GetViewModel(payrollItem, payrollItem?.PaymentFrequency, cacheItem, cacheItem.PaymentFrequency, $"{zone}.PaymentFrequency", zone),
                GetViewModel(payrollItem, payrollItem?.PaymentMethod, cacheItem, cacheItem.PaymentMethod, $"{zone}.PaymentMethod", zone),
                GetViewModel(payrollItem, payrollItem?.RightToWork, cacheItem, cacheItem.RightToWork, $"{zone}.RightToWork", zone),
                GetViewModel(payrollItem, payrollItem?.DirectorStatus, cacheItem, cacheItem.DirectorStatus, $"{zone}.DirectorStatus", zone),
                GetViewModel(payrollItem, payrollItem?.DirectorshipStartDate, cacheItem, cacheItem.DirectorshipStartDate, $"{zone}.DirectorshipStartDate", zone),
                GetViewModel(payrollItem, payrollItem?.Status, cacheItem, cacheItem.Status, $"{zone}.Status", zone),
                GetViewModel(payrollItem, payrollItem?.Tax, cacheItem, cacheItem.Tax, $"{zone}.Tax", zone),
                GetViewModel(payrollItem, payrollItem?.Week1Basis, cacheItem, cacheItem.Week1Basis, $"{zone}.Week1Basis", zone),
                GetViewModel(payrollItem, payrollItem?.WelfareToWork, cacheItem, cacheItem.WelfareToWork, $"{zone}.WelfareToWork", zone),
                GetViewModel(payrollItem, payrollItem?.WorksNumber, cacheItem, cacheItem.WorksNumber, $"{zone}.WorksNumber", zone),
                GetViewModel(payrollItem, payrollItem?.HasServices, cacheItem, cacheItem.HasServices, $"{zone}.HasServices", zone)
            };
            properties.AddRange(mainProperties);

            // Each nested generator receives the whole employments and picks out its own part. The
            // P45 generator, for instance, reads P45 and extends the zone to "{zone}.P45".
            var departmentGenerator = new DepartmentPropertyDetailGenerator(comparisonResult, validationResults);
            mainProperties.AddRange(departmentGenerator.GenerateFromEmploymentDto(payrollItem, cacheItem, zone));

            var starterChecklistPropertyDetailGenerator = new StarterChecklistPropertyDetailGenerator(comparisonResult, validationResults);
            mainProperties.AddRange(starterChecklistPropertyDetailGenerator.GenerateFromEmploymentDto(payrollItem, cacheItem, zone));

            var p45PropertyDetailGenerator = new P45PropertyDetailGenerator(comparisonResult, validationResults);
            mainProperties.AddRange(p45PropertyDetailGenerator.GenerateFromEmploymentDto(payrollItem, cacheItem, zone));

            var salaryPropertyDetailGenerator = new SalaryPropertyDetailGenerator(comparisonResult, validationResults);
            mainProperties.AddRange(salaryPropertyDetailGenerator.GenerateFromEmploymentDto(payrollItem, cacheItem, zone));

            // The result holds the thirteen top-level rows first, then the department, starter
            // checklist, P45 and salary rows, in the order appended above.
            return mainProperties;
        }
    }
}
