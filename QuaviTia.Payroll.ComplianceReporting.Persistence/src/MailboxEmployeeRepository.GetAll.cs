/*
 * Returns a query over the employee details set that does not run until the caller enumerates it,
 * so a caller can filter it further before any data is read. A first projection gathers each
 * employee's details row, personal row, tax code history rows and the one cumulative row whose
 * EndOfTaxYear equals the argument. A second projection builds the MailboxEmployee from those
 * pieces. Picking the cumulative row once, in the first step, means every year-to-date figure
 * below reads the same row.
 */
using System;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.ComplianceReporting.Persistence
{
    public partial class MailboxEmployeeRepository
    {
        /// <summary>
        /// Every employee with the details, loans, tax code history and year-to-date figures that
        /// the tax authority's notices change; the figures are those of the tax year that ends on
        /// endOfTaxYear (zero when the employee has none for it). A loan is there when it has a
        /// start date.
        /// </summary>
        public IQueryable<MailboxEmployee> GetAll(DateTime endOfTaxYear)
        {
            // Each loan flag and its loan object test the same from-date, so HasStudentLoan is
            // true exactly when StudentLoan is set, and the same holds for the postgraduate loan.
            // Nulls get different defaults: a missing date of birth becomes DateTime.MinValue, a
            // missing plan type is cast from 0, and the postgraduate priority and protected
            // earnings become 0. The student loan's priority and protected earnings pass through
            // unchanged. Example: a from-date with no plan type gives a StudentLoan whose
            // PlanTypes is (StudentLoanPlanType)0.
            return _context.SgtblEmployeeDetails
                .Select(ee => new
                {
                    Details = ee,
                    ee.SgtblEmployeePersonal,
                    ee.SgtblTaxCodeHistory,
                    Cumulative = ee.SgtblEmployeeCumulative.FirstOrDefault(c => c.EndOfTaxYear == endOfTaxYear)
                })
                .Select(ee => new MailboxEmployee
                {
                    Reference = ee.Details.Reference,
                    Title = ee.SgtblEmployeePersonal.Title,
                    Forename = ee.SgtblEmployeePersonal.Forename,
                    Surname = ee.SgtblEmployeePersonal.Surname,
                    NiNumber = ee.SgtblEmployeePersonal.Ninumber,
                    DateOfBirth = ee.SgtblEmployeePersonal.DateOfBirth ?? DateTime.MinValue,
                    WorksNumber = ee.SgtblEmployeePersonal.WorksNumber,
                    StartDate = ee.SgtblEmployeePersonal.WorkStartDate,
                    EndDate = ee.SgtblEmployeePersonal.WorkEndDate,
                    HasStudentLoan = ee.Details.SlrfromDate != null,
                    StudentLoan = ee.Details.SlrfromDate == null
                        ? null
                        : new StudentLoan
                        {
                            StartDate = ee.Details.SlrfromDate,
                            EndDate = ee.Details.SlrtoDate,
                            Priority = ee.Details.Slrpriority,
                            ProtectedEarnings = ee.Details.SlrprotEarnings,
                            PlanTypes = (StudentLoanPlanType)(ee.Details.StudentLoanPlanType ?? 0)
                        },
                    HasPostgraduateLoan = ee.Details.PglrfromDate != null,
                    PostGraduateLoan = ee.Details.PglrfromDate == null
                        ? null
                        : new PostGraduateLoan
                        {
                            StartDate = ee.Details.PglrfromDate,
                            EndDate = ee.Details.PglrtoDate,
                            Priority = ee.Details.Pglrpriority ?? 0,
                            ProtectedEarnings = ee.Details.PglrprotEarnings ?? 0
                        },
                    TaxCodeHistory = MapToTaxCodeHistory(ee.SgtblTaxCodeHistory),
                    PreviousPay = ee.Cumulative.P45Gross ?? 0,
                    PreviousTax = ee.Cumulative.P45Tax ?? 0,
                    TotalGrossPayTD = ee.Cumulative.TotalGrossTd ?? 0,
                    TotalTaxablePayTD = ee.Cumulative.TaxGrossTd ?? 0,
                    TotalTaxTD = ee.Cumulative.TotalTaxTd ?? 0,
                    ForeignTaxCreditTD = ee.Cumulative.ForeignTaxCreditTd ?? 0,
                    AdjustedTaxPaidTd = ee.Cumulative.AdjustedTaxPaidTd ?? 0
                });
        }
    }
}
