namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    /// <summary>
    /// Used for the History and HistoricalPayslip report types.
    /// </summary>
    internal class RequiredTablesHistory : RequiredTablesBase
    {
        public override string[] GetRequiredTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
        {
            // Both arguments are ignored, so the result is always the same.
            return new string[] { "Updates" };
        }
    }
}
