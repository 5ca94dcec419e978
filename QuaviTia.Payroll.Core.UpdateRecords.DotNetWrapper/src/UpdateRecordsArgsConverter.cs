/*
 * Copies the four update arguments one for one into the C++/CLI argument type, as an extension
 * method that DoUpdate calls on its IUpdateRecordsArgs. Nothing is checked, so null paths or a
 * null employee list pass straight through.
 */
using QuaviTiaPayrollUpdateRecordsCppCliWrapper;

namespace QuaviTia.Payroll.Core.UpdateRecords.DotNetWrapper
{
    internal static class UpdateRecordsArgsConverter
    {
        internal static UpdateRecordsArgsWrapper ConvertToCli(this IUpdateRecordsArgs args )
        {
            var cliLoaderArgs = new UpdateRecordsArgsWrapper
                                {
                                    DatabasePath = args.DatabasePath,
                                    MdwPath = args.MdwPath,
                                    ProcessDate = args.ProcessDate,
                                    EmployeesToUpdate = args.EmployeesToUpdate
                                };

            return cliLoaderArgs;
        }
    }
}
