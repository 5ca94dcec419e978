/*
 * Records that the two reports carry different descriptions and keeps both strings. It has Red
 * priority, and its details list the two descriptions rather than the alias or section.
 */
using System;
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class ReportNameChangeError : ComparisonErrorBase
    {
        private readonly string _reportDescription;
        private readonly string _opposingReportDescription;

        public ReportNameChangeError(string sectionName, string reportAlias, string rptdesc, string oppRptDesc) :
            base(sectionName, reportAlias)
        {
            _reportDescription = rptdesc;
            _opposingReportDescription = oppRptDesc;
            ErrorPriority = ReportErrorPriority.Red;
        }

        public override string ToString()
        {
            // Placeholder {0} is the platform newline and is used twice, so the text breaks onto a
            // new line before the alias and again before the opposing report.
            return string
                .Format("Report name conflict: {0} {1}.report description = {2},{0}opposing report = {3}",
                    Environment.NewLine, ReportAlias, _reportDescription, _opposingReportDescription);
        }

        public override List<string> GetErrorDetails()
        {
            // Unlike most sibling types, these details leave out ReportAlias and SectionName.
            return new List<string>()
                    {
                        "Error type: ReportNameChangeError",
                        string.Format("[Report name]: {0} [Opposing Report name] {1}", _reportDescription, _opposingReportDescription),
                    };
        }
    }
}
