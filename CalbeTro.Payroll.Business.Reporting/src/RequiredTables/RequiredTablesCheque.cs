/*
 * Always requires DateParameters, view_useraccess and Employees, the same list as the employee
 * lister, whatever tables or attributes are passed in.
 */
namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    internal class RequiredTablesCheque : RequiredTablesBase
    {
        public override string[] GetRequiredTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
        {
            return new string[] { "DateParameters", "view_useraccess", "Employees" };
        }
    }
}
