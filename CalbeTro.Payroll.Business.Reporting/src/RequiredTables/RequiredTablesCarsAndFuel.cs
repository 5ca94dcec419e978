/*
 * Always requires just EmployeeCars, ignoring both the tables already in use and the query
 * attributes.
 */
namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    internal class RequiredTablesCarsAndFuel : RequiredTablesBase
    {
        public override string[] GetRequiredTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
        {
            return new string[] { "EmployeeCars" };
        }
    }
}
