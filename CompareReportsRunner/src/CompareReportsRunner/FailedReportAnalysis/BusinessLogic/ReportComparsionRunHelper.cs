using System;
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.Data;

namespace CompareReportsRunner.FailedReportAnalysis.BusinessLogic
{
    /// <summary>
    /// Runs XmlReportComparer over benchmark/latest path pairs and splits each result into a clean
    /// report list or an execution error list.
    /// </summary>
    public class ReportComparsionRunHelper
    {
        private readonly List<KeyValuePair<string, string>> _failedReportPairs;
        private List<KeyValuePair<ComparisonErrorsReport, string>> _executionErrors;
        private readonly List<ComparisonErrorsReport> _ComparisonErrorsReportCollection;
        /// <summary>
        /// ListKey is benchmark location, ListValue is latest report that failed analysis - just holds data before analysis
        /// </summary>
        public List<KeyValuePair<string, string>> FailedReportPairs
        {
            get { return _failedReportPairs; }
        }

        /// <summary>
        /// The comparison reports after the analysis is completed, sorted by their error priority.
        /// </summary>
        public List<ComparisonErrorsReport> ComparisonErrorsReportCollection
        {
            get {
                // Sorted in place by error priority on each read, so the stored order changes.
                _ComparisonErrorsReportCollection.Sort(CompareByKey); return _ComparisonErrorsReportCollection;
            }          
        }

        /// <summary>
        /// The execution error are gathered separately, and are failed executions - KeyValuePair<ComparisonErrorsReport, string> errors
        /// where the key is the comparison report and the value is the error message.
        /// </summary>
        public List<KeyValuePair<ComparisonErrorsReport, string>> ExecutionErrors
        {
            get { return _executionErrors; }
            set { _executionErrors = value; }
        }

        private static readonly ReportErrorPriority[] SeverityOrder = { ReportErrorPriority.Red, ReportErrorPriority.Amber, ReportErrorPriority.Green };

        private static int CompareByKey(ComparisonErrorsReport a, ComparisonErrorsReport b)
        {
            return Array.IndexOf(SeverityOrder, a.GetReportErrorPriorityCondition()).CompareTo(Array.IndexOf(SeverityOrder, b.GetReportErrorPriorityCondition()));
        }

        public ReportComparsionRunHelper(List<KeyValuePair<string, string>> failedReportPairs)
        {
            _failedReportPairs = failedReportPairs;

            _ComparisonErrorsReportCollection = new List<ComparisonErrorsReport>();
            _executionErrors = new List<KeyValuePair<ComparisonErrorsReport, string>>();
        }

        public ReportComparsionRunHelper()
        {
            _failedReportPairs = new List<KeyValuePair<string, string>>();

            _ComparisonErrorsReportCollection = new List<ComparisonErrorsReport>();
            _executionErrors = new List<KeyValuePair<ComparisonErrorsReport, string>>();
        }

        public void ResetReportData()
        {
            _failedReportPairs.Clear();
            _executionErrors.Clear();
            _ComparisonErrorsReportCollection.Clear();
        }

         /// <summary>
        /// Full run of errors
        /// </summary>
        public void InitiateCompareProcess()
        {
            XmlReportComparer ca = new XmlReportComparer();
            foreach (var reportPairs in _failedReportPairs)
            {
                //create the current comparison error report
                var comparisonErrorsReport = new ComparisonErrorsReport(reportPairs.Key, reportPairs.Value);
                try
                {
                    ca.InitiateCompareProcess(ref comparisonErrorsReport);
                }
                catch (Exception ex)
                {
                    // An exception skips state checks, so the failed report appears only here for
                    // this pair.
                    _executionErrors.Add(new KeyValuePair<ComparisonErrorsReport, string>(comparisonErrorsReport, ex.Message));
                    continue;
                }

                // Reports with any state other than ready go to execution errors,
                // labeled with the state name.
                if (comparisonErrorsReport.CurrentState == ComparisonReportState.ready)
                {
                    _ComparisonErrorsReportCollection.Add(comparisonErrorsReport);
                }
                else
                {
                    _executionErrors.Add(new KeyValuePair<ComparisonErrorsReport, string>(comparisonErrorsReport, comparisonErrorsReport.CurrentState.ToString()));
                }
            }
        }

        /// <summary>
        /// Individual run of errors
        /// </summary>
        public void InitiateCompareProcess(KeyValuePair<string, string> reportPairs, out ReportErrorPriority reportStatus)
        {
            XmlReportComparer ca = new XmlReportComparer();
            
            // The pair is added to the shared list, so a later full run compares it again unless
            // ResetReportData runs first.
            _failedReportPairs.Add(reportPairs);

            //create the current comparison error report
            var comparisonErrorsReport = new ComparisonErrorsReport(reportPairs.Key, reportPairs.Value);
            try
            {
                ca.InitiateCompareProcess(ref comparisonErrorsReport);
            }
            catch (Exception ex)
            {
                _executionErrors.Add(new KeyValuePair<ComparisonErrorsReport, string>(comparisonErrorsReport, ex.Message));
                comparisonErrorsReport.CurrentState = ComparisonReportState.error;
                reportStatus = comparisonErrorsReport.GetReportErrorPriorityCondition();
                return;
            }

            // As in the batch run, an exception returns above, so a pair is recorded only once.
            if (comparisonErrorsReport.CurrentState == ComparisonReportState.ready)
            {
                _ComparisonErrorsReportCollection.Add(comparisonErrorsReport);
            }
            else
            {
                _executionErrors.Add(new KeyValuePair<ComparisonErrorsReport, string>(comparisonErrorsReport, comparisonErrorsReport.CurrentState.ToString()));
            }

            //set the report status in parameter to be returned
            reportStatus = comparisonErrorsReport.GetReportErrorPriorityCondition();
        }
    }
}
