using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_CSAREPORT view (the child support deductions schedule). Copies the view
    /// into a temporary table and numbers its pages: each payment period starts a page, and a
    /// page holds LINES_PER_PAGE lines. Each line gets its page number, the total of its page,
    /// the total brought forward from the period's earlier pages and the period's final total.
    /// </summary>
    internal class RuleCsaReport : RuleBase
    {
        /// <summary>
        /// The number of lines on a page of the schedule.
        /// </summary>
        private const int LINES_PER_PAGE = 20;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_csareport" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_csareport");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("select * into {0}.{1} from view_csareport", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            List<object[]> rows = ReadRows(string.Format("SELECT Reference, Name, PaymentPeriod, ActualAmount FROM {0}.{1} ORDER BY PaymentPeriod, Name", PLACEHOLDER_SQL_CLAUSE, tableName));

            // Lay out the pages first: the lines of each page and each period's total.
            List<List<object[]>> pages = new List<List<object[]>>();
            Dictionary<string, double> periodTotals = new Dictionary<string, double>();
            for (int i = 0; i < rows.Count; ++i)
            {
                bool newPeriod = i == 0 || !Equals(rows[i][2], rows[i - 1][2]);
                if (newPeriod || pages[pages.Count - 1].Count == LINES_PER_PAGE)
                {
                    pages.Add(new List<object[]>());
                }
                pages[pages.Count - 1].Add(rows[i]);

                string period = Convert.ToString(rows[i][2]);
                double total;
                periodTotals.TryGetValue(period, out total);
                periodTotals[period] = total + ToDouble(rows[i][3]);
            }

            string update = string.Format("UPDATE {0}.{1} SET PageNumber = ?, PageTotal = ?, BfwdTotal = ?, FinalTotal = ? WHERE Reference = ? AND Name = ?", PLACEHOLDER_SQL_CLAUSE, tableName);
            int pageNumber = 0;
            double broughtForward = 0;
            for (int p = 0; p < pages.Count; ++p)
            {
                if (p == 0 || !Equals(pages[p][0][2], pages[p - 1][0][2]))
                {
                    pageNumber = 0;
                    broughtForward = 0;
                }
                ++pageNumber;

                double pageTotal = 0;
                foreach (object[] line in pages[p])
                {
                    pageTotal += ToDouble(line[3]);
                }

                double finalTotal = periodTotals[Convert.ToString(pages[p][0][2])];
                foreach (object[] line in pages[p])
                {
                    ProcessStatement(update, pageNumber, pageTotal, broughtForward, finalTotal, line[0], line[1]);
                }
                broughtForward += pageTotal;
            }

            return true;
        }
    }
}
