/*
 * Builds the comparison rows for the person's postgraduate loan: four rows, made by the base
 * class's GetViewModel with the two loan objects as parents. The list is empty when the cached
 * person or its loan is null.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares the postgraduate loan's dates, priority and protected earnings.
    /// </summary>
    public class PostGraduateLoanPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public PostGraduateLoanPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // The null-conditional reads let either person be null.
            return GenerateDisplayProperties(payrollPerson?.PostGraduateLoan, cachePerson?.PostGraduateLoan);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PostGraduateLoanDto payrollItem, PostGraduateLoanDto cacheItem)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // The zone is "PostGraduateLoan", and each path joins it to the field, e.g.
            // "PostGraduateLoan.Priority". Validation messages are looked up under the whole path,
            // while the label, type and difference check use only its last part.
            const string zone = nameof(PersonDto.PostGraduateLoan);
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.StartDate, cacheItem, cacheItem.StartDate, $"{zone}.StartDate", zone),
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, $"{zone}.EndDate", zone),
                GetViewModel(payrollItem, payrollItem?.Priority, cacheItem, cacheItem.Priority, $"{zone}.Priority", zone),
                GetViewModel(payrollItem, payrollItem?.ProtectedEarnings, cacheItem, cacheItem.ProtectedEarnings, $"{zone}.ProtectedEarnings", zone)
            };
        }
    }
}
