/*
 * Supplies a report's calculation builder by returning a new P1460Calculations on each call.
 */
namespace CalbeTro.Payroll.Business.Reporting.Calculation
{
    public static class CalculationFactory
    {
        public static ICalculationInterface GetCalculationBuilder(ReportData reportToPrepare)
        {
            return new P1460Calculations();
        }
    }
}
