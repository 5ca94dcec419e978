/*
 * Maps the C++/CLI results object back into .NET types, giving an overall outcome plus one entry
 * per checked employee, with both cast from native ints to CheckResult.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    /// <summary>
    /// Native codes map by position, so 0 is NoCheckPerformed and 5 is NoCheckParametersSupplied.
    /// </summary>
    public enum CheckResult
    {
        NoCheckPerformed,
        CheckSuccessful,
        CheckFailed,
        UnableToOpenDatabase,
        UnableToLoadData,
        NoCheckParametersSupplied,
    }

    public class CheckDataResults: ICheckDataResults
    {
        public CheckResult Result { get; set; }
        public List<CheckDataResult> EmployeeResults { get; set; }

        public void ResultsFromCli(QuaviTiaPayrollCheckDataCppCliWrapper.CheckDataResultsWrapper result)
        {
            // Replaces any earlier list, so a repeated call does not accumulate entries.
            this.EmployeeResults = new List<CheckDataResult>();

            // EmployeeResults is read at the same index, so it needs at least as many entries as
            // EmployeesToCheck.
            for (int i = 0; i < result.EmployeesToCheck.Count; i++)
            {
                this.EmployeeResults.Add(new CheckDataResult
                {
                    employeeReference = result.EmployeesToCheck[i],
                    checkResult = (CheckResult)result.EmployeeResults[i]
                });
            }

            this.Result = (CheckResult)result.CheckResult;
        }
    }
}
