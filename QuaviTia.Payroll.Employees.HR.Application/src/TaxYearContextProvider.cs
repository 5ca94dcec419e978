/*
 * Builds the tax year context used for tax code assignment from the current payroll dates and the
 * emergency tax code in force on the process date. It returns null whenever a date or the code is
 * missing, which makes TaxCodeAssignmentService.Apply leave every person unchanged.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class TaxYearContextProvider : ITaxYearContextProvider
    {
        private readonly IPayrollDatesProvider _payrollDatesProvider;
        private readonly IEmergencyTaxCodeProvider _emergencyTaxCodeProvider;

        public TaxYearContextProvider(
            IPayrollDatesProvider payrollDatesProvider,
            IEmergencyTaxCodeProvider emergencyTaxCodeProvider)
        {
            _payrollDatesProvider = payrollDatesProvider;
            _emergencyTaxCodeProvider = emergencyTaxCodeProvider;
        }

        public ITaxYearContext Get()
        {
            var payrollDates = _payrollDatesProvider.Get();
            // All three dates are required: the process and end dates select the emergency code,
            // and all three go into the context.
            if (!payrollDates.ProcessDate.HasValue ||
                !payrollDates.StartOfTaxYear.HasValue ||
                !payrollDates.EndOfTaxYear.HasValue)
                return null;

            var empCode = _emergencyTaxCodeProvider.Get(
                payrollDates.ProcessDate.Value,
                payrollDates.EndOfTaxYear.Value);

            if (string.IsNullOrWhiteSpace(empCode))
                return null;

            return new TaxYearContext(
                empCode,
                payrollDates.StartOfTaxYear.Value,
                payrollDates.EndOfTaxYear.Value,
                payrollDates.ProcessDate.Value);
        }
    }
}
