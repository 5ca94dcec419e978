/*
 * Always requires DateParameters, view_useraccess and Employees in that order; neither the tables
 * in use nor the attributes change the list.
 */
namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    internal class RequiredTablesEmployee : RequiredTablesBase
    {
        public override string[] GetRequiredTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
        {
            return new string[] { "DateParameters", "view_useraccess", "Employees" };
        }
    }
}
