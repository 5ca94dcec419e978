/*
 * Entry point for calculations; both operations take the same arguments and return results in the
 * same form.
 */
namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public interface ICalculationWrapper
    {
        ICalculationResults DoPayslipCalculation(ICalculationArgs args);
        ICalculationResults DoHolidayCalculation(ICalculationArgs args);
    }
}
