/*
 * Turns a list of pensions, held on a person or on an employment, into display rows. Database and
 * cached pensions are paired by position, and each pair goes to the single-pension generator. The
 * longer list drives the loop so that every position is visited. One shared index picks the
 * partner from the other list and also numbers the pension's zone and breadcrumb. Both entry
 * points feed the same private builder and differ only in the zone prefix.
 */
#region

using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Generates <see cref="EmployeeDetailPropertyViewModel" /> for list of employee/employment pensions
    /// </summary>
    public class PensionListPropertyDetailGenerator : IPropertyDetailGenerator, IEmploymentDtoDetailGenerator
    {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        /// <summary>
        /// PensionListPropertyGenerator constructor
        /// </summary>
        /// <param name="differences">differences between database and cache</param>
        /// <param name="validationResults">validation errors</param>
        public PensionListPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // Person-level pensions use the prefix "pension", so the first pension's zone becomes
            // "pension0" once the index is appended.
            return GenerateDisplayProperties(payrollPerson?.Pensions, cachePerson?.Pensions, "pension");
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Payroll screen<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollDto, EmploymentDto cacheDto, string zone)
        {
            // The zone is joined to "pension" with no separator, so for zone "Employments[0]" the
            // first pension's zone becomes "Employments[0]pension0".
            return GenerateDisplayProperties(payrollDto?.Pensions, cacheDto?.Pensions, $"{zone}pension");
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<PensionDto> payrollItem, ICollection<PensionDto> cacheItem, string zone)
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            // There is nothing to pair when both lists are null. If only one is null, its count is
            // treated as zero below.
            if (cacheItem == null && payrollItem == null)
            {
                return properties;
            }

            var pensionCache = cacheItem?.ToList();
            var pensionDb = payrollItem?.ToList();

            var cacheCount = pensionCache?.Count ?? 0;
            var payrollCount = pensionDb?.Count ?? 0;

            var properyGenerator = new PensionPropertyDetailGenerator(_differences, _validationResults);
            int index = 0;

            // Equal counts take the cache branch. For example, 3 cached and 1 database pension
            // loop three times, and the database entries at index 1 and 2 come back null from
            // ElementAtOrDefault.
            if (cacheCount >= payrollCount)
            {
                // A null cached list can only reach this point when both counts are zero, so the
                // database list is empty too.
                if (pensionCache == null)
                {
                    return properties;
                }

                foreach (var cacheData in pensionCache)
                {
                    var payrollData = pensionDb?.ElementAtOrDefault(index);
                    // index++ passes the current position and then advances it, keeping
                    // ElementAtOrDefault in step with the loop on the next pass.
                    var generatedProperties = properyGenerator.GenerateDisplayProperties(payrollData, cacheData, index++, zone);
                    properties.AddRange(generatedProperties);
                }
            }
            else
            {
                if (pensionDb == null)
                {
                    return properties;
                }

                // For example, 1 cached and 3 database pensions loop three times. At index 1 and 2
                // the cached pension is null, and the single-pension generator returns no rows for
                // a null cached item, so those database-only pensions add nothing.
                foreach (var payrollData in pensionDb)
                {
                    var cacheData = pensionCache?.ElementAtOrDefault(index);
                    var generatedProperties = properyGenerator.GenerateDisplayProperties(payrollData, cacheData, index++, zone);
                    properties.AddRange(generatedProperties);
                }
            }

            return properties;
        }
    }
}
