/*
 * Copies the .NET check arguments into the C++/CLI wrapper's argument object through an extension
 * method that CheckDataWrapper calls before running the native check.
 */
namespace QuaviTia.Payroll.Core.CheckData.DotNetWrapper
{
    internal static class CheckDataArgsConverter
    {
        internal static QuaviTiaPayrollCheckDataCppCliWrapper.CheckDataArgsWrapper ConvertToCli(this ICheckDataArgs args)
        {
            // The enum goes across as its underlying int, while paths and dates pass unchanged.
            var newCheckDataArgs = new QuaviTiaPayrollCheckDataCppCliWrapper.CheckDataArgsWrapper
            {
                DatabasePath = args.DatabasePath,
                MdwPath = args.MdwPath,
                ProcessDate = args.ProcessDate,
                EmployeesToCheck = args.EmployeesToCheck,
                CheckToPerform = (int)args.CheckToPerform
            };

            return newCheckDataArgs;
        }
    }
}
