/*
 * Builds the comparison rows for the person's student loan: five rows, made by the base class's
 * GetViewModel with the two loan objects as parents. The list is empty when the cached person or
 * its loan is null.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares the student loan's dates, priority, protected earnings and plan type.
    /// </summary>
    public class StudentLoanPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public StudentLoanPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.StudentLoan, cachePerson?.StudentLoan);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(StudentLoanDto payrollItem, StudentLoanDto cacheItem)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // The zone is "StudentLoan". Paths such as "StudentLoan.PlanTypes" key the validation
            // messages, and their last part names the property read from StudentLoanDto.
            const string zone = nameof(PersonDto.StudentLoan);
            // Payroll values are read with null-conditionals, so a person with no payroll loan
            // still gets all five rows, each with a null payroll side.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.StartDate, cacheItem, cacheItem.StartDate, $"{zone}.StartDate", zone),
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, $"{zone}.EndDate", zone),
                GetViewModel(payrollItem, payrollItem?.Priority, cacheItem, cacheItem.Priority, $"{zone}.Priority", zone),
                GetViewModel(payrollItem, payrollItem?.ProtectedEarnings, cacheItem, cacheItem.ProtectedEarnings, $"{zone}.ProtectedEarnings", zone),
                GetViewModel(payrollItem, payrollItem?.PlanTypes, cacheItem, cacheItem.PlanTypes, $"{zone}.PlanTypes", zone)
            };
        }
    }
}
