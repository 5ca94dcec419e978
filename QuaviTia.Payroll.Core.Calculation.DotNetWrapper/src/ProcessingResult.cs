/*
 * Pairs one employee reference with that employee's calculation status.
 */
namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public class ProcessingResult
    {
        public long employeeReference;
        public CalculationResult calculationResult;
    }
}
