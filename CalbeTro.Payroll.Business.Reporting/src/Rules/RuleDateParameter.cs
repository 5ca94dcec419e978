using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_DATEPARAMETERS view (the DateParameters table of a report). Fills a
    /// temporary table with one row of the dates the report runs for: the context's process
    /// date, its tax week and month, and the start and end of its tax year.
    /// </summary>
    internal class RuleDateParameter : RuleBase
    {
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_dateparameters" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_dateparameters");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE TABLE {0}.{1} (ProcessDate DATETIME, TaxWeek SMALLINT, TaxMonth SMALLINT, StartOfTaxYear DATETIME, EndOfTaxYear DATETIME)", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            ProcessStatement(string.Format("INSERT INTO {0}.{1} (ProcessDate, TaxWeek, TaxMonth, StartOfTaxYear, EndOfTaxYear) VALUES (?, ?, ?, ?, ?)", PLACEHOLDER_SQL_CLAUSE, tableName),
                _context.ProcessDate,
                CalculationUtilities.GetTaxWeek(_context.ProcessDate),
                CalculationUtilities.GetTaxMonth(_context.ProcessDate),
                CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate),
                CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate));

            return true;
        }
    }
}
