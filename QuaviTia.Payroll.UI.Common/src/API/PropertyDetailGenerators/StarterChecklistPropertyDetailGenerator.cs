/*
 * Builds the comparison rows for an employment's starter checklist: five rows, made by the base
 * class's GetViewModel with the two checklist objects as parents. They sit under the caller's
 * employment zone plus ".StarterChecklist". The list is empty when the cached employment or its
 * checklist is null.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares the starter checklist of an employment.
    /// </summary>
    public class StarterChecklistPropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        public StarterChecklistPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            return GenerateDisplayProperties(payrollItem?.StarterChecklist, cacheItem?.StarterChecklist, $"{zone}.StarterChecklist");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(StarterChecklistDto payrollItem, StarterChecklistDto cacheItem, string zone)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // Only the last part of each path, the field's name, is used for the label, type and
            // difference check, while the whole path is the key of the validation message. A null
            // payroll checklist gives null payroll values, and differences are then found through
            // the cached checklist only.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.HasStudentLoan, cacheItem, cacheItem.HasStudentLoan, $"{zone}.HasStudentLoan", zone),
                GetViewModel(payrollItem, payrollItem?.StudentLoanPlanType, cacheItem, cacheItem.StudentLoanPlanType, $"{zone}.StudentLoanPlanType", zone),
                GetViewModel(payrollItem, payrollItem?.HasPostgraduateLoan, cacheItem, cacheItem.HasPostgraduateLoan, $"{zone}.HasPostgraduateLoan", zone),
                GetViewModel(payrollItem, payrollItem?.NewEmploymentStartDate, cacheItem, cacheItem.NewEmploymentStartDate, $"{zone}.NewEmploymentStartDate", zone),
                GetViewModel(payrollItem, payrollItem?.Statement, cacheItem, cacheItem.Statement, $"{zone}.Statement", zone)
            };
        }
    }
}
