using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_EMPLOYERSTATUS view. Builds a temporary table with the company's one row
    /// of head counts at the process date: current employees, leavers of this tax year so far,
    /// earlier leavers, employees who need a P14 (employed at some time in the tax year) and a
    /// P60 (still employed at its end), and starters after the process date.
    /// </summary>
    internal class RuleEmployerStatus : RuleBase
    {
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_employerstatus" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_employerstatus");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE TABLE {0}.{1} (CurrentEmployeeCount INTEGER, CurrentLeaverCount INTEGER, HistoricalLeaverCount INTEGER, P14Count INTEGER, P60Count INTEGER, FutureStartersCount INTEGER)", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            System.DateTime processDate = _context.ProcessDate;
            System.DateTime startOfYear = CalculationUtilities.GetStartOfTaxYear(processDate);
            System.DateTime endOfYear = CalculationUtilities.GetEndOfTaxYear(processDate);

            ProcessStatement(string.Format("INSERT INTO {0}.{1} (CurrentEmployeeCount, CurrentLeaverCount, HistoricalLeaverCount, P14Count, P60Count, FutureStartersCount) VALUES (?, ?, ?, ?, ?, ?)", PLACEHOLDER_SQL_CLAUSE, tableName),
                CountEmployees("ep.WorkStartDate <= ? AND (ep.WorkEndDate IS NULL OR ep.WorkEndDate > ?)", processDate, processDate),
                CountEmployees("ep.WorkEndDate >= ? AND ep.WorkEndDate <= ?", startOfYear, processDate),
                CountEmployees("ep.WorkEndDate < ?", startOfYear),
                CountEmployees("ep.WorkStartDate <= ? AND (ep.WorkEndDate IS NULL OR ep.WorkEndDate >= ?)", endOfYear, startOfYear),
                CountEmployees("ep.WorkStartDate <= ? AND (ep.WorkEndDate IS NULL OR ep.WorkEndDate > ?)", endOfYear, endOfYear),
                CountEmployees("ep.WorkStartDate > ?", processDate));

            return true;
        }

        private int CountEmployees(string condition, params object[] values)
        {
            List<object[]> rows = ReadRows("SELECT COUNT(1) FROM sgtbl_EmployeePersonal ep WHERE " + condition, values);
            return (rows.Count == 0) ? 0 : System.Convert.ToInt32(rows[0][0]);
        }
    }
}
