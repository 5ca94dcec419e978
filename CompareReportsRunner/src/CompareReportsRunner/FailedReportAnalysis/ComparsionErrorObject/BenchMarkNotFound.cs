/*
 * Reports that the benchmark directory lacks the expected benchmark, at Red priority. It has no
 * section, and ToString and GetErrorDetails read the settable BenchMarkPath each time they are
 * called.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;
using CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject;

namespace CompareReportsRunner.FailedReportAnalysis.ComparsionErrorObject
{
    class BenchMarkNotFound : ComparisonErrorBase
    {
        private string _benchMarkPath = string.Empty;
        public string BenchMarkPath
        {
            get => _benchMarkPath;
            set => _benchMarkPath = value;
        }

        /// <summary>
        /// The section name is passed as an empty string, so SectionName is always empty for this
        /// type.
        /// </summary>
        public BenchMarkNotFound(string reportAlias, string benchmarkPath) : base(string.Empty,reportAlias)
        {
            BenchMarkPath = benchmarkPath;
            ErrorPriority = ReportErrorPriority.Red;
        }

        public override string ToString()
        {
            return string.Format("Benchmark not found: {0}", BenchMarkPath);
        }

        public override List<string> GetErrorDetails()
        {
            return new List<string>()
                    {
                        "Error type: BenchMarkNotFound - Error Description: The DIR given for a benchmark result does not contain the necessary benchmark",
                        string.Format("[Report alias]: {0}", ReportAlias),
                        string.Format("[Path]: {0}", BenchMarkPath)
                    };
        }
    }
}
