/*
 * Builds PayrollDates from the process date of the first CompanyDetails row. It passes that date
 * to DateHelper for the tax-year start and end, the tax month and the tax week. Each Get call runs
 * the query again, so the result tracks the stored row at that moment.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class PayrollDatesProvider : IPayrollDatesProvider
    {
        private readonly GetCompanyDetailsQuery _getCompanyDetailsQuery;
        
        public PayrollDatesProvider(GetCompanyDetailsQuery getCompanyDetailsQuery)
        {
            _getCompanyDetailsQuery = getCompanyDetailsQuery;
        }

        public PayrollDates Get()
        {
            // Both a missing row and a row whose ProcessDate is null end up as null here.
            var processDate = _getCompanyDetailsQuery.Execute()?.ProcessDate;

            if (processDate == null)
            {
                // The dates stay null and TaxMonth and TaxWeek stay zero; DateHelper is not
                // called.
                return new PayrollDates();
            }

            return new PayrollDates
            {
                ProcessDate = processDate,
                StartOfTaxYear = DateHelper.GetStartOfTaxYear(processDate),
                EndOfTaxYear = DateHelper.GetEndOfTaxYear(processDate),
                TaxMonth = DateHelper.GetTaxMonth(processDate),
                TaxWeek = DateHelper.GetTaxWeek(processDate)
            };
        }
    }
}
