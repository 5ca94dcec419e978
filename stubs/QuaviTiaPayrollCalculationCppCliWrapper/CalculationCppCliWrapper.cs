// Stand-in for QuaviTiaPayrollCalculationCppCliWrapper, the C++/CLI wrapper over the native payroll
// program's payslip and holiday calculation engine (not rebuilt here). No native engine runs in
// this process: a calculation is answered as not performed, overall and for each employee asked
// about, with the employees handed back in the order given.
using System;
using System.Collections.Generic;

namespace QuaviTiaPayrollCalculationCppCliWrapper
{
    public class CalculationArgsWrapper
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToCalculate { get; set; }
    }

    public class CalculationResultsWrapper
    {
        public List<int> EmployeesToCalculate { get; set; }

        /// <summary>One native result code for each employee, in the order of EmployeesToCalculate.</summary>
        public List<int> EmployeeResults { get; set; }

        public int CalculationResult { get; set; }
    }

    public class CalculationCppCliWrapper : IDisposable
    {
        /// <summary>The engine's code for a calculation that did not run.</summary>
        private const int NoCalculationPerformed = 0;

        public CalculationResultsWrapper DoPayslipCalculation(CalculationArgsWrapper args)
        {
            return NotPerformed(args);
        }

        public CalculationResultsWrapper DoHolidayCalculation(CalculationArgsWrapper args)
        {
            return NotPerformed(args);
        }

        private static CalculationResultsWrapper NotPerformed(CalculationArgsWrapper args)
        {
            var employees = new List<int>(args?.EmployeesToCalculate ?? new List<int>());
            return new CalculationResultsWrapper
            {
                EmployeesToCalculate = employees,
                EmployeeResults = employees.ConvertAll(e => NoCalculationPerformed),
                CalculationResult = NoCalculationPerformed
            };
        }

        public void Dispose()
        {
        }
    }
}
