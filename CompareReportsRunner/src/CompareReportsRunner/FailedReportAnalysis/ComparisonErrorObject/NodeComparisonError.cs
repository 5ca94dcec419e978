/*
 * Records one field whose value differs between the two reports, with the column name, both values
 * and a match percentage. It is always Red, so a single instance makes the whole comparison Red.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    class NodeComparisonError : ComparisonErrorBase
    {
        private readonly string _columnName;
        private readonly string _columnValue;
        private readonly string _opposingColValue;
        /// <summary>
        /// Stored as given and shown only by GetErrorDetails; the constructor does not check its
        /// range.
        /// </summary>
        private readonly double _percentageMatch;

        public NodeComparisonError(string sectionName, string reportAlias, string colName, string colValue,
            string opposingColValue, double percentMatch) : base(sectionName, reportAlias)
        {
            _columnName = colName;
            _columnValue = colValue;
            _opposingColValue = opposingColValue;
            _percentageMatch = percentMatch;
            ErrorPriority = ReportErrorPriority.Red;
        }

        public override string ToString()
        {
            // The alias, section and column form a dotted path, for example "BenchMark.Totals.Net:
            // 10, opposing value = 12".
            return string.Format("Value Difference: {0}.{1}.{2}: {3}, opposing value = {4}",
                ReportAlias, SectionName, _columnName, _columnValue, _opposingColValue);
        }

        public override List<string> GetErrorDetails()
        {
            return new List<string>()
                    {
                        "Error type: NodeComparisonError - Error Description: Field Value Change",
                        string.Format("[Report alias]: {0} [Section name] {1}", ReportAlias, SectionName),
                        string.Format("[Field name]: {0}, [Value]: {1}, [Opposing Field Value]: {2}", _columnName,
                            _columnValue, _opposingColValue),
                        string.Format("[Percentage Match]: {0:0}%", _percentageMatch)
                    };
        }
    }
}
