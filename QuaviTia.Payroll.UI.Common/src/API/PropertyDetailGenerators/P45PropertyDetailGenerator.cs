/*
 * Builds the P45 rows for one employment by comparing twelve fields of the database P45 with those
 * of the cached P45. It is called with the employment's zone and extends it with ".P45". That
 * extended string is both the prefix of each row's path and the zone passed to GetViewModel. A
 * missing cached P45 yields no rows.
 */
#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;

using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class P45PropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        public P45PropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Payroll screen<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            // A null employment on either side becomes a null P45 through ?., so a missing
            // employment is never dereferenced. With zone "Employments[0]" the inner zone becomes
            // "Employments[0].P45".
            return GenerateDisplayProperties(payrollItem?.P45, cacheItem?.P45, $"{zone}.P45");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(P45Dto payrollItem, P45Dto cacheItem, string zone)
        {
            // The cached P45 decides whether anything is shown. If it is null the result is empty,
            // even when the database copy has a P45.
            if (cacheItem == null)
            {
                return new List<EmployeeDetailPropertyViewModel>();
            }

            // Rows come in this fixed order, and with the example zone the first path is
            // "Employments[0].P45.HasStudentLoan". If the database P45 is null, every payroll
            // value passed in is null.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.HasStudentLoan, cacheItem, cacheItem.HasStudentLoan, $"{zone}.HasStudentLoan", zone),
                GetViewModel(payrollItem, payrollItem?.StudentLoanPlanType, cacheItem, cacheItem.StudentLoanPlanType, $"{zone}.StudentLoanPlanType", zone),
                GetViewModel(payrollItem, payrollItem?.HasPostgraduateLoan, cacheItem, cacheItem.HasPostgraduateLoan, $"{zone}.HasPostgraduateLoan", zone),
                GetViewModel(payrollItem, payrollItem?.NewEmploymentStartDate, cacheItem, cacheItem.NewEmploymentStartDate, $"{zone}.NewEmploymentStartDate", zone),
                GetViewModel(payrollItem, payrollItem?.Statement, cacheItem, cacheItem.Statement, $"{zone}.Statement", zone),
                GetViewModel(payrollItem, payrollItem?.P45Gross, cacheItem, cacheItem.P45Gross, $"{zone}.P45Gross", zone),
                GetViewModel(payrollItem, payrollItem?.P45Tax, cacheItem, cacheItem.P45Tax, $"{zone}.P45Tax", zone),
                GetViewModel(payrollItem, payrollItem?.PreviousEmploymentEndDate, cacheItem, cacheItem.PreviousEmploymentEndDate, $"{zone}.PreviousEmploymentEndDate", zone),
                GetViewModel(payrollItem, payrollItem?.PreviousEmploymentTaxCode, cacheItem, cacheItem.PreviousEmploymentTaxCode, $"{zone}.PreviousEmploymentTaxCode", zone),
                GetViewModel(payrollItem, payrollItem?.PreviousEmploymentTaxDistrict, cacheItem, cacheItem.PreviousEmploymentTaxDistrict, $"{zone}.PreviousEmploymentTaxDistrict", zone),
                GetViewModel(payrollItem, payrollItem?.PreviousEmploymentTaxReference, cacheItem, cacheItem.PreviousEmploymentTaxReference, $"{zone}.PreviousEmploymentTaxReference", zone),
                GetViewModel(payrollItem, payrollItem?.PreviousEmploymentWeek1Basis, cacheItem, cacheItem.PreviousEmploymentWeek1Basis, $"{zone}.PreviousEmploymentWeek1Basis", zone)
            };
        }
    }
}
