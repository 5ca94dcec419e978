/*
 * Abstraction for running a data check and getting its results.
 */
namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    public interface ICheckDataWrapper
    {
        ICheckDataResults DoCheck(ICheckDataArgs args);
    }
}
