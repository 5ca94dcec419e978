/*
 * Pairs payroll and cached employments by position and builds rows for each pair through
 * EmploymentPropertyDetailGenerator, using the zones Employments[0], Employments[1] and so on. The
 * longer list drives the loop and the shorter side is padded with null, so an employment present
 * on one side only still yields rows.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators {
    public class EmploymentListPropertyDetailGenerator : IPropertyDetailGenerator {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        public EmploymentListPropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults) {
            _differences = differences;
            _validationResults = validationResults;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson,
            PersonDto cachePerson) {
            return GenerateDisplayProperties(payrollPerson?.Employments, cachePerson?.Employments);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(
            ICollection<EmploymentDto> payrollItem,
            ICollection<EmploymentDto> cacheItem) {
            var employments = new List<EmployeeDetailPropertyViewModel>();

            // Both missing gives no rows; if only one is missing, it counts as an empty list.
            if (cacheItem == null && payrollItem == null) {
                return employments;
            }

            var cache = cacheItem?.ToList();
            var payroll = payrollItem?.ToList();

            var cacheCount = cache?.Count ?? 0;
            var payrollCount = payroll?.Count ?? 0;

            var generator =
                new EmploymentPropertyDetailGenerator(_differences, _validationResults);

            var index = 0;
            // Ties go to the cache branch. For example, cache 3 and payroll 1 give zones
            // Employments[0] to [2], with a null payroll employment at indexes 1 and 2.
            if (cacheCount >= payrollCount) {
                // Reached when the cache is null and payroll is empty, since both counts are then
                // 0.
                if (cache == null) {
                    return employments;
                }

                foreach (var cacheEmployment in cache) {
                    var zone = $"Employments[{index}]";
                    var payrollEmployment = payroll?.ElementAtOrDefault(index);

                    var employmentsItems =
                        generator.GenerateFromEmploymentDto(payrollEmployment, cacheEmployment, zone);
                    employments.AddRange(employmentsItems);
                    index++;
                }
            } else {
                if (payroll == null) {
                    return employments;
                }

                foreach (var payrollEmployment in payroll) {
                    var zone = $"Employments[{index}]";
                    // ElementAtOrDefault gives null past the end of the cache list, and ?. gives
                    // null for a missing cache, so extra payroll employments pair with null.
                    var cacheEmployment = cache?.ElementAtOrDefault(index);

                    var employmentsItems =
                        generator.GenerateFromEmploymentDto(payrollEmployment, cacheEmployment, zone);
                    employments.AddRange(employmentsItems);
                    index++;
                }
            }

            return employments;
        }
    }
}
