/*
 * Holds the outcome of a calculation and rebuilds it from the C++/CLI result wrapper.
 */
using QuaviTiaPayrollCalculationCppCliWrapper;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public class CalculationResults : ICalculationResults
    {
        public CalculationResult Result { get; set; }

        public List<ProcessingResult> EmployeeResults { get; set; }

        /// <summary>
        /// Replaces any earlier EmployeeResults with a new list, so calling it twice does not add
        /// duplicates.
        /// </summary>
        public void ResultsFromCli(CalculationResultsWrapper result)
        {
            EmployeeResults = new List<ProcessingResult>();
            // Employee references and their status codes are paired by position, so entry i in
            // each wrapper list describes the same employee.
            for (int i = 0; i < result.EmployeesToCalculate.Count; i++)
            {
                EmployeeResults.Add(new ProcessingResult()
                {
                    employeeReference = result.EmployeesToCalculate[i],
                    calculationResult = (CalculationResult)result.EmployeeResults[i]
                });
            }
            // The overall status is cast the same way, so a code of 1 becomes
            // CalculationSuccessful.
            Result = (CalculationResult)result.CalculationResult;
        }
    }
}
