/*
 * Runs payslip or holiday calculations through the C++/CLI layer. Each call creates a native
 * wrapper, converts the arguments, runs the calculation and turns its results into
 * CalculationResults. The two methods follow the same steps and differ only in which native
 * calculation they call.
 */
using QuaviTiaPayrollCalculationCppCliWrapper;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public class CalculationWrapper : ICalculationWrapper
    {
        public ICalculationResults DoPayslipCalculation(ICalculationArgs args)
        {
            // A new wrapper is created for each call and disposed when the method returns, so
            // nothing is reused across calculations.
            using (var cppCli = new CalculationCppCliWrapper())
            {
                CalculationResults results = new CalculationResults();
                CalculationArgsWrapper cppArgs = CalculationArgsConverter.ConvertToCli(args);
                // The results are converted inside the using block, before the wrapper is
                // disposed.
                CalculationResultsWrapper cliResults = cppCli.DoPayslipCalculation(cppArgs);
                results.ResultsFromCli(cliResults);
                return results;
            }
        }

        public ICalculationResults DoHolidayCalculation(ICalculationArgs args)
        {
            using (var cppCli = new CalculationCppCliWrapper())
            {
                CalculationResults results = new CalculationResults();
                CalculationArgsWrapper cppArgs = CalculationArgsConverter.ConvertToCli(args);
                CalculationResultsWrapper cliResults = cppCli.DoHolidayCalculation(cppArgs);
                results.ResultsFromCli(cliResults);
                return results;
            }
        }
    }
}
