// Stand-in for QuaviTiaPayrollCheckDataCppCliWrapper, the C++/CLI wrapper over the native payroll
// program's check-data engine (not rebuilt here). No native engine runs in this process: a check
// is answered as not performed, overall and for each employee asked about, with the employees
// handed back in the order given.
using System;
using System.Collections.Generic;

namespace QuaviTiaPayrollCheckDataCppCliWrapper
{
    public class CheckDataArgsWrapper
    {
        public string DatabasePath { get; set; }
        public string MdwPath { get; set; }
        public DateTime ProcessDate { get; set; }
        public List<int> EmployeesToCheck { get; set; }
        public int CheckToPerform { get; set; }
    }

    public class CheckDataResultsWrapper
    {
        public List<int> EmployeesToCheck { get; set; }

        /// <summary>One native result code for each employee, in the order of EmployeesToCheck.</summary>
        public List<int> EmployeeResults { get; set; }

        public int CheckResult { get; set; }
    }

    public class CheckDataCppCliWrapper : IDisposable
    {
        /// <summary>The engine's code for a check that did not run.</summary>
        private const int NoCheckPerformed = 0;

        public CheckDataResultsWrapper DoCheck(CheckDataArgsWrapper args)
        {
            var employees = new List<int>(args?.EmployeesToCheck ?? new List<int>());
            return new CheckDataResultsWrapper
            {
                EmployeesToCheck = employees,
                EmployeeResults = employees.ConvertAll(e => NoCheckPerformed),
                CheckResult = NoCheckPerformed
            };
        }

        public void Dispose()
        {
        }
    }
}
