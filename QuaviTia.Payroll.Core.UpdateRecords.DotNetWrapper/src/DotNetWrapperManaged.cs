/*
 * Runs an employee update through the C++/CLI wrapper and maps its output back into managed result
 * objects. DoUpdate converts the arguments with ConvertToCli, calls DoUpdateEmployees, then fills
 * an UpdateRecordsResults through ResultsFromCli.
 */
using System;
using System.Collections.Generic;

using QuaviTiaPayrollUpdateRecordsCppCliWrapper;
using UpdateRecords = QuaviTia.Payroll.Core.UpdateRecords;

namespace QuaviTia.Payroll.Core.UpdateRecords.DotNetWrapper
{
    public class UpdateRecordsWrapper : IUpdateRecordsWrapper
    {
        public IUpdateRecordsResults DoUpdate( IUpdateRecordsArgs args )
        {
            // The using block disposes the native wrapper when DoUpdate returns, and also when
            // conversion or the update call throws.
            using( var updateRecords = new UpdateRecordsCppCliWrapper() )
            {
                var results = new UpdateRecordsResults();

                // Convert args into c++ managed types
                UpdateRecordsArgsWrapper updateRecordsArgs = args.ConvertToCli();

                // Send arguments to c++ wrapper dll
                UpdateRecordsResultsWrapper resultsWrapper =
                    updateRecords.DoUpdateEmployees( updateRecordsArgs );

                // Create results class from values coming out of loader
                results.ResultsFromCli( resultsWrapper );

                return results;
            }
        }
    }

    public class UpdateRecordsArgs : IUpdateRecordsArgs
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToUpdate { get; set; }
    }

    public class UpdateRecordsResult
    {
        public long employeeReference = 0;
        /// <summary>
        /// Stays NoUpdatePerformed unless ResultsFromCli sets it.
        /// </summary>
        public UpdateResult updateResult = UpdateResult.NoUpdatePerformed;
    }

    public class UpdateRecordsResults : IUpdateRecordsResults
    {
        // Overall result of update
        public UpdateResult Result { get; set; }

        // Individual employee results
        public List<UpdateRecordsResult> EmployeeResults { get; set; }

        public void ResultsFromCli( UpdateRecordsResultsWrapper result )
        {
            EmployeeResults = new List<UpdateRecordsResult>();
            // Walks the wrapper's EmployeesToUpdate and EmployeeResults in step, pairing entry r
            // of each, so the results list must be at least as long as the employee list. For
            // example, employees 101 and 102 with codes 1 and 8 become UpdateSuccessful and
            // NoEmployee.
            for( int r = 0; r < result.EmployeesToUpdate.Count; r++ )
            {
                EmployeeResults.Add( new UpdateRecordsResult
                                     {
                                         employeeReference = result.EmployeesToUpdate[r],
                                         updateResult = (UpdateResult)result.EmployeeResults[r]
                                     } );
            }
            Result = (UpdateResult)result.UpdateResult;
        }
    }
}
