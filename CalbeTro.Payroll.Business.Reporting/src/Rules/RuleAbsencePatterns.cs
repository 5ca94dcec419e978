/*
 * Fills the rule's temporary table in three passes: it drops and recreates the table with an index
 * on Reference, inserts one row per employee the user has selected, then runs SetPatterns once for
 * the qualifying day column and once for the holiday column. SetPatterns joins each pattern table
 * to the same selection, builds each employee's text in memory, and writes it back with one UPDATE
 * per employee.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_ABSENCEPATTERNS view. Builds a temporary table with a row for each
    /// employee the user has selected, holding the employee's qualifying day pattern and holiday
    /// pattern: the weekly Sunday-to-Saturday patterns in priority order, one after another.
    /// </summary>
    internal class RuleAbsencePatterns : RuleBase
    {
        /// <summary>
        /// The tmp_ prefix also matches, so a query that already reads this rule's table gets it
        /// rebuilt.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_absencepatterns" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_absencepatterns");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            // The DROP runs first; ProcessStatements passes over its failure when the table does
            // not exist yet.
            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, QDPattern TEXT, HolPattern TEXT)", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            // The rows must exist before SetPatterns runs, because it only updates them; an
            // employee with no pattern rows keeps a null column.
            ProcessStatement(string.Format("INSERT INTO {0}.{1} (Reference) SELECT es.Reference FROM sgtbl_eeRepSeln es WHERE es.UserID = ?", PLACEHOLDER_SQL_CLAUSE, tableName), _context.UserID);

            SetPatterns(tableName, "QDPattern", "sgtbl_EmployeeQDPattern");
            SetPatterns(tableName, "HolPattern", "sgtbl_EmployeeHolQDPatt");

            return true;
        }

        private void SetPatterns(string tableName, string column, string patternTable)
        {
            Dictionary<object, StringBuilder> patterns = new Dictionary<object, StringBuilder>();
            // The ordering makes the appends follow priority: for an employee with priority 1 and
            // 2 rows, the column holds the priority 1 pattern followed by the priority 2 one.
            foreach (object[] row in ReadRows(string.Format("SELECT p.Reference, p.SunToSatPattern FROM {0} p INNER JOIN sgtbl_eeRepSeln es ON es.Reference = p.Reference WHERE es.UserID = ? ORDER BY p.Reference, p.PriorityOrder", patternTable), _context.UserID))
            {
                StringBuilder pattern;
                if (!patterns.TryGetValue(row[0], out pattern))
                {
                    pattern = new StringBuilder();
                    patterns.Add(row[0], pattern);
                }
                pattern.Append(row[1]);
            }

            foreach (KeyValuePair<object, StringBuilder> pattern in patterns)
            {
                // Each UPDATE opens its own connection.
                ProcessStatement(string.Format("UPDATE {0}.{1} SET {2} = ? WHERE Reference = ?", PLACEHOLDER_SQL_CLAUSE, tableName, column), pattern.Value.ToString(), pattern.Key);
            }
        }
    }
}
