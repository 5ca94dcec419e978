/*
 * Records a section that exists in one report with no counterpart in the other, at Red priority.
 * It collects that section's column values so ToString can list them for investigation.
 */
using System;
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;
using CompareReportsRunner.FailedReportAnalysis.Data;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class UnpairedReportSectionError : ComparisonErrorBase
    {
        /// <summary>
        /// Filled only by AddNodeValues, in call order. It starts empty, in which case ToString
        /// ends right after its fixed text.
        /// </summary>
        private readonly List<string> nodesToString;

        public UnpairedReportSectionError(string sectionName, string reportAlias) : base(sectionName, reportAlias)
        {
            nodesToString = new List<string>();
            ErrorPriority = ReportErrorPriority.Red;
        }

        public override string ToString()
        {
            // Entries are joined with no separator, so each "Column Name: [...] Value: ..." runs
            // straight into the next.
            return
                $"The section '{SectionName}' from {ReportAlias} {Environment.NewLine} was not found in the 2nd report. {Environment.NewLine} The following is a list of values found in this section. This may help in investigating the error " +
                string.Join("", nodesToString);
        }

        public void AddNodeValues(string name, string value)
        {
            nodesToString.Add($"Column Name: [{name}] Value: {value}");
        }

        public override List<string> GetErrorDetails()
        {
            // The collected column values are not part of these details; only ToString includes
            // them.
            return new List<string>()
                    {
                        "Error type: UnPairedReportSectionError - Error Description: An element exists in one document and not in its counterpart",
                        string.Format("[Report alias]: {0} [Section name] {1}", ReportAlias, SectionName),
                    };
        }
    }

}
