using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    /// <summary>
    /// Base class for a report comparison error
    /// This class is used to represent report sections and stores the state of the section when comparins
    /// </summary>
    public abstract class ComparisonErrorBase : IReportComparisonError
    {
        /// <summary>
        /// Each subclass sets this in its constructor; its value decides the overall colour in
        /// GetReportErrorPriorityCondition.
        /// </summary>
        private ReportErrorPriority _errorPriority;

        protected ComparisonErrorBase(string section, string reportAlias)
        {
            ReportAlias = reportAlias;
            SectionName = section;
        }

        public string ReportAlias { get; set; }
        public string SectionName { get; set; }

        public ReportErrorPriority ErrorPriority
        {
            get => _errorPriority;
            set => _errorPriority = value;
        }

        /// <summary>
        /// Subclasses must supply a one-line summary and the detail lines written to the report.
        /// </summary>
        public abstract override string ToString();
        public abstract List<string> GetErrorDetails();
    }
}
