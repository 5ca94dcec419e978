/*
 * Always requires only DateParameters, returning a fresh one-item array and ignoring the tables in
 * use and the query attributes.
 */
namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    internal class RequiredTablesDateParameters : RequiredTablesBase
    {
        public override string[] GetRequiredTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
        {
            return new string[] { "DateParameters" };
        }
    }
}
