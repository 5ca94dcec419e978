/*
 * Records a section whose values are unchanged but whose row order differs, and keeps one sample
 * row for the reader; it has Amber priority.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class NodeSortError : ComparisonErrorBase
    {
        private readonly string _firstRow;

        /// <summary>
        /// Here the alias comes first and the section second, but the base constructor takes them
        /// the other way round. Callers must pass them in this constructor's order, which is the
        /// reverse of the sibling error types.
        /// </summary>
        public NodeSortError(string reportName, string sectionName, string firstRow) : base(sectionName, reportName)
        {
            _firstRow = firstRow;
            ErrorPriority = ReportErrorPriority.Amber;
        }

        public override string ToString()
        {
            return string.Format(
                "Error Type: NodeSortError - (Values unchanged but sort order different)[Report Alias]: {0}: [section]: {1} [FirstRow]: {2}",
                ReportAlias, SectionName, _firstRow);
        }

        public override List<string> GetErrorDetails()
        {
            return new List<string>()
                    {
                        "Error Type: NodeSortError - Error Description: Values unchanged but sort order different",
                        string.Format("[Report Alias] {0}: [section]: {1} [Sample Row] = {2}", ReportAlias, SectionName, _firstRow)
                    };
        }
    }
}
