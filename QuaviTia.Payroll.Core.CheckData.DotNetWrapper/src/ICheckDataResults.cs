/*
 * Exposes the overall outcome and the per-employee outcomes returned by DoCheck.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    public interface ICheckDataResults
    {
        CheckResult Result { get; set; }
        List<CheckDataResult> EmployeeResults { get; set; }
    }
}
