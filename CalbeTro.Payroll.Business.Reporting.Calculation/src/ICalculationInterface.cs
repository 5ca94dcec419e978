using System.Collections.Generic;

namespace CalbeTro.Payroll.Business.Reporting.Calculation
{
    /// <summary>
    /// Report Data - Used to tell the Table Generator what data is required by the reports used
    /// </summary>
    public enum ReportData
    {
        #region constants

        /// <summary>
        /// Explicit value 0, so any stored or cast value keeps mapping to P60.
        /// </summary>
        P60 = 0

        #endregion constants
    }

    /// <summary>
    /// Tell the consumer how to generate their data.
    /// </summary>
    public interface ICalculationInterface
    {
        #region methods

        /// <summary>
        /// Returns the ordered operations that build tableName for processDate and userID. Each
        /// consumer supplies its own implementation for the data its reports require.
        /// </summary>
        IList<string> CreateTableGenerationOperations(string tableName, System.DateTime processDate, long userID);
        #endregion methods
    }
}
