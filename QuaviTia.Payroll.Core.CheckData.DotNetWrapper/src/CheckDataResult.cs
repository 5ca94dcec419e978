/*
 * Pairs one employee reference with that employee's check outcome.
 */
namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    public class CheckDataResult
    {
        public long employeeReference;
        public CheckResult checkResult;
    }
}
