/*
 * Rebuilds the P35 temporary table as a copy of view_p35, then fills in its running columns row by
 * row. The rows are read back ordered by Section and then Name, so each section's lines are
 * contiguous. The loop keeps four running sums and a counter, resets them whenever the section
 * changes, and writes them back to each row with one UPDATE. The DROP and the copy must run before
 * the read, so the read sees only the freshly copied rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_P35 view. Copies the view into a temporary table and fills the running
    /// figures the P35 return prints section by section: within each section, in name order, the
    /// cumulative NIC, income tax and rebates, the line's index and whether it ends its section.
    /// </summary>
    internal class RuleP35 : RuleBase
    {
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_p35" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_p35");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("select * into {0}.{1} from view_p35", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            // Ordering by Section first is what lets a section change be found by comparing a row
            // only with its neighbours.
            List<object[]> rows = ReadRows(string.Format("SELECT Reference, Name, Section, NIC, IncomeTax, EmployerRebate, EmployeeRebate FROM {0}.{1} ORDER BY Section, Name", PLACEHOLDER_SQL_CLAUSE, tableName));

            string update = string.Format("UPDATE {0}.{1} SET NICCumulative = ?, IncomeTaxCumulative = ?, EmployerRebateCumulative = ?, EmployeeRebateCumulative = ?, IndexCount = ?, SectionEnd = ? WHERE Reference = ? AND Name = ?", PLACEHOLDER_SQL_CLAUSE, tableName);
            double nic = 0, incomeTax = 0, employerRebate = 0, employeeRebate = 0;
            int index = 0;
            for (int i = 0; i < rows.Count; ++i)
            {
                object[] row = rows[i];
                // The static Equals compares the boxed section values by value, and two null
                // sections count as the same section; for example, sections A, A, B with NIC 10,
                // 5, 7 give cumulative NIC 10, 15 and 7.
                if (i == 0 || !Equals(row[2], rows[i - 1][2]))
                {
                    nic = incomeTax = employerRebate = employeeRebate = 0;
                    index = 0;
                }

                nic += ToDouble(row[3]);
                incomeTax += ToDouble(row[4]);
                employerRebate += ToDouble(row[5]);
                employeeRebate += ToDouble(row[6]);
                ++index;
                // True on the last row overall or where the next row starts another section; in
                // the example above, the second A row and the B row get 1.
                bool sectionEnd = (i == rows.Count - 1) || !Equals(row[2], rows[i + 1][2]);

                // Each row is found by Reference and Name, the last two parameters.
                ProcessStatement(update, nic, incomeTax, employerRebate, employeeRebate, index, sectionEnd ? 1 : 0, row[0], row[1]);
            }

            return true;
        }
    }
}
