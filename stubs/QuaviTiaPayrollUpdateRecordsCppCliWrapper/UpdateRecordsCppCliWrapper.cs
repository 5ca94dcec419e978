// Stand-in for QuaviTiaPayrollUpdateRecordsCppCliWrapper, the C++/CLI wrapper over the native
// payroll program's update-records engine (not rebuilt here). No native engine runs in this
// process: an update is answered as not performed, overall and for each employee asked about,
// with the employees handed back in the order given.
using System;
using System.Collections.Generic;

namespace QuaviTiaPayrollUpdateRecordsCppCliWrapper
{
    public class UpdateRecordsArgsWrapper
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToUpdate { get; set; }
    }

    public class UpdateRecordsResultsWrapper
    {
        public List<int> EmployeesToUpdate { get; set; }

        /// <summary>One native result code for each employee, in the order of EmployeesToUpdate.</summary>
        public List<int> EmployeeResults { get; set; }

        public int UpdateResult { get; set; }
    }

    public class UpdateRecordsCppCliWrapper : IDisposable
    {
        /// <summary>The engine's code for an update that did not run.</summary>
        private const int NoUpdatePerformed = 0;

        public UpdateRecordsResultsWrapper DoUpdateEmployees(UpdateRecordsArgsWrapper args)
        {
            var employees = new List<int>(args?.EmployeesToUpdate ?? new List<int>());
            return new UpdateRecordsResultsWrapper
            {
                EmployeesToUpdate = employees,
                EmployeeResults = employees.ConvertAll(e => NoUpdatePerformed),
                UpdateResult = NoUpdatePerformed
            };
        }

        public void Dispose()
        {
        }
    }
}
