/*
 * Turns the .NET argument object into the C++/CLI layer's argument wrapper, copying each value
 * across and renaming EmployeesToProcess to EmployeesToCalculate.
 */
using QuaviTiaPayrollCalculationCppCliWrapper;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    internal static class CalculationArgsConverter
    {
        /// <summary>
        /// Because it reads args directly, a null args throws before any wrapper is built.
        /// </summary>
        internal static CalculationArgsWrapper ConvertToCli(this ICalculationArgs args)
        {
            return new CalculationArgsWrapper()
            {
                DatabasePath = args.DatabasePath,
                MdwPath = args.MdwPath,
                ProcessDate = args.ProcessDate,
                EmployeesToCalculate = args.EmployeesToProcess
            };
        }
    }
}
