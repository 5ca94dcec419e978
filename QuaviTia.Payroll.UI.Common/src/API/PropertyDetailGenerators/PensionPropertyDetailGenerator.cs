#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;

using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Generates pension <see cref="EmployeeDetailPropertyViewModel" /> objects
    /// </summary>
    public class PensionPropertyDetailGenerator : PropertyDetailGeneratorHelper
    {
        /// <summary>
        /// One instance is reused for every pension. Its Breadcrumb is overwritten on each call.
        /// </summary>
        public PensionPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        /// <summary>
        /// Gets display properties for an employee/employment pension
        /// </summary>
        /// <param name="payrollItem">pension from employee/employment in database</param>
        /// <param name="cacheItem">pension from employee/employment in cache</param>
        /// <param name="index">index of pension in the pensions list</param>
        /// <param name="baseZone">zone including the index of the pension collection - for binding</param>
        public List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PensionDto payrollItem, PensionDto cacheItem, int index, string baseZone)
        {
            // No edited pension means no rows, and the breadcrumb is left as it was.
            if (cacheItem == null)
            {
                return new List<EmployeeDetailPropertyViewModel>();
            }

            // The label counts from one for display, so index 0 shows as "Pension 1:".
            Breadcrumb = string.Format("Pension {0}:", index + 1);

            // The zone is the base plus the zero-based index, for example "pension" and 2 give
            // "pension2". This distinguishes pensions that share the same property names.
            var zone = string.Format("{0}{1}", baseZone, index);

            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.Description, cacheItem, cacheItem.Description, nameof(PensionDto.Description), zone),
                GetViewModel(payrollItem, payrollItem?.StartDate, cacheItem, cacheItem.StartDate, nameof(PensionDto.StartDate), zone),
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, nameof(PensionDto.EndDate), zone),
            };
        }
    }
}
