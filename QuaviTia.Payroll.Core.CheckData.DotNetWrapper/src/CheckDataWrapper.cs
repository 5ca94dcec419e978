/*
 * Runs one data check by converting the arguments, calling the C++/CLI checker and translating its
 * output, and disposes the native checker before returning.
 */
namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    public class CheckDataWrapper : ICheckDataWrapper
    {
        public ICheckDataResults DoCheck(ICheckDataArgs args)
        {
            // A fresh checker per call, disposed even if DoCheck throws.
            using (QuaviTiaPayrollCheckDataCppCliWrapper.CheckDataCppCliWrapper checkData = new QuaviTiaPayrollCheckDataCppCliWrapper.CheckDataCppCliWrapper())
            {
                CheckDataResults results = new CheckDataResults();
                var cliArgs = args.ConvertToCli();
                var cliResults = checkData.DoCheck(cliArgs);
                results.ResultsFromCli(cliResults);
                return results;
            }
        }
    }
}
