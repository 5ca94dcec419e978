/*
 * Collects the comparison errors for one benchmark/latest report pair and turns them into an
 * overall priority, per-type counts and a printable summary. AddError appends to a single list,
 * and GetReportErrorPriorityCondition, GetErrorStatistics, OutPutErrors and GetErrorResults all
 * read it, so errors added after a summary appear only in later summaries. OutPutErrors appends
 * the summary to a file, while GetErrorResults returns nearly the same lines as a list. The two
 * differ in date format, star separator lines and empty-list text. Locations come from the
 * constructor; descriptions, section counts and state are set through properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;
using CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject;

namespace CompareReportsRunner.FailedReportAnalysis.Data
{
    public class ComparisonErrorsReport
    {
        /// <summary>
        /// Set when the instance is created, so every summary shows the construction time rather
        /// than the time it was written.
        /// </summary>
        private DateTime _dateRun = DateTime.Now;
        private string _benchMarkReportDescription = string.Empty;
        private string _benchMarkReportLocation = string.Empty;
        /// <summary>
        /// Neither alias has a setter, so every summary labels the two reports with these fixed
        /// names.
        /// </summary>
        private string _benchMarkReportAlias = "BenchMark";
        private string _latestReportDescription = string.Empty;
        private string _latestreportLocation = string.Empty;
        private string _latestReportAlias = "Latest report";
        private int _benchMarkReportSectionCount;
        private int _latestReportSectionCount;
        /// <summary>
        /// Only stored and returned; nothing in this class reads it.
        /// </summary>
        private ComparisonReportState currentState;

        private readonly List<IReportComparisonError> _errorList;

        public ComparisonReportState CurrentState
        {
            get => currentState;
            set => currentState = value;
        }

        public string BenchMarkReportDescription
        {
            get => _benchMarkReportDescription;
            set => _benchMarkReportDescription = value;
        }

        public string BenchMarkReportLocation
        {
            get => _benchMarkReportLocation;
            set => _benchMarkReportLocation = value;
        }

        public int BenchMarkReportSectionCount
        {
            get => _benchMarkReportSectionCount;
            set => _benchMarkReportSectionCount = value;
        }

        public string LatestReportDescription
        {
            get => _latestReportDescription;
            set => _latestReportDescription = value;
        }

        public string LatestReportLocation
        {
            get => _latestreportLocation;
            set => _latestreportLocation = value;
        }

        public int LatestReportSectionCount
        {
            get => _latestReportSectionCount;
            set => _latestReportSectionCount = value;
        }

        public string LatestReportAlias => _latestReportAlias;

        public string BenchMarkReportAlias => _benchMarkReportAlias;

        public ComparisonErrorsReport(string benchMarkReport, string latestReport)
        {
            _errorList = new List<IReportComparisonError>();
            BenchMarkReportLocation = benchMarkReport;
            LatestReportLocation = latestReport;
        }

        /// <summary>
        /// Returns the internal list itself, so adding or removing items through it changes what
        /// every summary reports.
        /// </summary>
        public List<IReportComparisonError> GetErrors()
        {
            return _errorList;
        }

        public void AddError(IReportComparisonError errorObj)
        {
            _errorList.Add(errorObj);
        }

        /// <summary>
        /// Red takes precedence over Amber, and Amber over Green. Errors of Amber, Red and Amber
        /// give Red; two Ambers give Amber; an empty list gives Green.
        /// </summary>
        public ReportErrorPriority GetReportErrorPriorityCondition()
        {
            ReportErrorPriority returnVal;

            List<ReportErrorPriority> errorCounters = _errorList.Select(p => p.ErrorPriority).ToList();

            if (errorCounters.Contains(ReportErrorPriority.Red))
            {
                returnVal = ReportErrorPriority.Red;
            }
            else if (errorCounters.Contains(ReportErrorPriority.Amber))
            {
                returnVal = ReportErrorPriority.Amber;
            }
            else
            {
                returnVal = ReportErrorPriority.Green;
            }

            return returnVal;
        }

        public void OutPutErrors(string fileLocation)
        {
            var stats = GetErrorStatistics();

            // The true argument opens the file for appending, so repeated calls add one block
            // after another to the same file. The writer is flushed and closed when the using
            // block ends.
            using (StreamWriter sw = new StreamWriter(fileLocation, true))
            {
                sw.WriteLine();
                sw.WriteLine(
                    "****************************************************************************************************************************************");
                sw.WriteLine();
                sw.WriteLine("Comparison Report");
                // Prints the default DateTime text, with both date and time, whereas
                // GetErrorResults prints only the long date.
                sw.WriteLine("Run on {0}", _dateRun);
                sw.WriteLine("Reports used in comparison: ");
                sw.WriteLine("Report Alias: {0}", _benchMarkReportAlias);
                sw.WriteLine(_benchMarkReportLocation);
                sw.WriteLine("Report section count: {0}", _benchMarkReportSectionCount);
                sw.WriteLine();
                sw.WriteLine("Report Alias: {0}", _latestReportAlias);
                sw.WriteLine(_latestreportLocation);
                sw.WriteLine("Report section count: {0}", _latestReportSectionCount);
                sw.WriteLine();
                sw.WriteLine("Error Statistics for this comparison:");

                foreach (KeyValuePair<String, Int32> kvp in stats)
                {
                    sw.WriteLine("Error Type: {0} Total found: {1}", kvp.Key, kvp.Value);
                }

                sw.WriteLine();

                // Each error's detail lines follow a blank line, in the order the errors were
                // added.
                foreach (IReportComparisonError rce in _errorList)
                {
                    var detailsList = rce.GetErrorDetails();
                    sw.WriteLine();

                    foreach (var detailItem in detailsList)
                    {
                        sw.WriteLine(detailItem);
                    }
                }

                sw.WriteLine();
                sw.WriteLine(
                    "****************************************************************************************************************************************");
            }
        }

        public List<string> GetErrorResults()
        {
            var statistics = GetErrorStatistics();
            var stats = new List<string>();

            stats.Add("");
            stats.Add("Comparison Report");
            stats.Add(string.Format("Run on {0}", _dateRun.ToLongDateString()));
            stats.Add("Reports used in comparison: ");
            stats.Add(string.Format("Report Alias: {0}", _benchMarkReportAlias));
            stats.Add(_benchMarkReportLocation);
            stats.Add(string.Format("Report section count: {0}", _benchMarkReportSectionCount));
            stats.Add("");
            stats.Add(string.Format("Report Alias: {0}", _latestReportAlias));
            stats.Add(_latestreportLocation);
            stats.Add(string.Format("Report section count: {0}", _latestReportSectionCount));
            stats.Add("");
            stats.Add("Error Statistics for this comparison:");

            foreach (KeyValuePair<String, Int32> kvp in statistics)
            {
                stats.Add(string.Format("Error Type: {0} Total found: {1}", kvp.Key, kvp.Value));
            }

            stats.Add("");

            // When the list is empty, the statistics above already hold the "No Errors Found"
            // entry with a count of 0, and this branch adds a second, plain notice.
            if (_errorList.Count > 0)
            {
                foreach (IReportComparisonError rce in _errorList)
                {
                    var detailsList = rce.GetErrorDetails();
                    stats.Add(string.Empty);

                    foreach (var detailItem in detailsList)
                    {
                        stats.Add(detailItem);
                    }
                }

                stats.Add(string.Empty);
            }
            else
            {
                stats.Add("No errors found");
            }

            return stats;
        }

        /// <summary>
        /// Counts errors by runtime class name, not by priority. For example, two
        /// NodeComparisonError and one PageCountError give NodeComparisonError=2 and
        /// PageCountError=1. Classes with the same name in different namespaces would share one
        /// count.
        /// </summary>
        public Dictionary<string, int> GetErrorStatistics()
        {
            Dictionary<String, Int32> stats = new Dictionary<string, int>();

            foreach (string errType in _errorList
                .Select(error => error.GetType().Name).Distinct()
                .ToList())
            {
                // Rescans the whole list for each distinct name, so the cost grows with the list
                // length times the number of types.
                var errCount = _errorList.Where(error => error.GetType().Name == errType).Count();
                stats.Add(errType.ToString(), errCount);
            }

            if (stats.Count == 0)
            {
                // Keeps the result from ever being empty, so both summaries always print at least
                // one statistics line.
                stats.Add("No Errors Found", 0);
            }

            return stats;
        }
    }
}
