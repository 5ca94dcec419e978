/*
 * Outcome of a run: one overall status and one ProcessingResult per employee.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public interface ICalculationResults
    {
        CalculationResult Result { get; set; }

        List<ProcessingResult> EmployeeResults { get; set; }
    }
}
