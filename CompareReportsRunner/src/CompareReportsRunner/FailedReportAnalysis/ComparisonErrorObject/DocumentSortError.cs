/*
 * Represents a difference in element order between two report documents. It carries only the
 * section and alias from the base class, and both ToString and GetErrorDetails return the same
 * fixed description.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class DocumentSortError : ComparisonErrorBase
    {
        public DocumentSortError(string sectionName, string reportAlias) : base(sectionName, reportAlias)
        {
            // Amber ranks below Red, so errors of this type alone produce an Amber overall result
            // in ComparisonErrorsReport.
            ErrorPriority = ReportErrorPriority.Amber;
        }

        public override string ToString()
        {
            return "Error type: DocumentSortError - Error Description: Elements are not in the same position in each report document";
        }

        public override List<string> GetErrorDetails()
        {
            return new List<string>()
                    {
                        "Error type: DocumentSortError - Error Description: Elements are not in the same position in each report document"
                    };
        }
    }
}
