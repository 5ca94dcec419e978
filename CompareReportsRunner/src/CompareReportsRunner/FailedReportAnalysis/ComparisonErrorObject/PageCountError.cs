/*
 * Flags a page-count mismatch between the two reports at Amber priority. Its detail text notes
 * that, without unpaired-section errors, the difference may only mean one report ran onto another
 * page.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class PageCountError : ComparisonErrorBase
    {
        public PageCountError(string sectionName, string reportAlias) : base(sectionName, reportAlias)
        {
            ErrorPriority = ReportErrorPriority.Amber;
        }

        public override string ToString()
        {
            // Only the alias appears here; the section name is shown only by GetErrorDetails.
            return string.Format("Extra Page header: {0}", ReportAlias);
        }

        public override List<string> GetErrorDetails()
        {
            return new List<string>()
                    {
                        "Error type: PageCountError - Error Description: Page count mismatch between reports, if there are no UnPairedRportSectionErrors it ,may mean one report merely spilled onto another page",
                        string.Format("[Report alias]: {0} [Section name] {1}", ReportAlias, SectionName),
                    };
        }
    }
}
