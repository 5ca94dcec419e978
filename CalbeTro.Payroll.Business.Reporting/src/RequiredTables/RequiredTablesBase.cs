using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    /// <summary>
    /// Each report type has its own subclass, chosen by RequiredTablesFactory.
    /// </summary>
    internal abstract class RequiredTablesBase
    {
        #region Methods

        /// <summary>
        /// Returns all tables that must be included in the query, in order for the report to function correctly
        /// </summary>
        /// <returns></returns>
        public abstract string[] GetRequiredTables(string[] tablesInUse, IAttributes queryAttributes);

        #endregion Methods
    }
}
