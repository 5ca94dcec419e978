using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_ABSENCESUMMARY view. Builds a temporary table with a row for each
    /// employee the user has selected, holding the days of absence of each type in the report's
    /// date range. An absence type that is not one of the table's columns counts as other.
    /// </summary>
    internal class RuleAbsenceSummary : RuleBase
    {
        private static readonly string[] AbsenceColumns =
        {
            "Authorised", "Unauthorised", "Medical", "Educational", "Compassionate", "Maternity", "Paternity", "Adoption",
            "Jury", "Employment", "Punctuality", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5", "Custom6", "Custom7",
            "Custom8", "Custom9", "SharedParentalP", "SharedParentalT"
        };

        private const string OTHER_COLUMN = "OtherTotal";

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_absencesummary" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_absencesummary");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER", PLACEHOLDER_SQL_CLAUSE, tableName);
            foreach (string column in AbsenceColumns)
            {
                sb.AppendFormat(", {0} DOUBLE", column);
            }
            sb.AppendFormat(", {0} DOUBLE)", OTHER_COLUMN);
            statements.Add(sb.ToString());

            ProcessStatements(statements);

            ProcessStatement(string.Format("INSERT INTO {0}.{1} (Reference) SELECT es.Reference FROM sgtbl_eeRepSeln es WHERE es.UserID = ?", PLACEHOLDER_SQL_CLAUSE, tableName), _context.UserID);

            DateTime startDate, endDate;
            GetDateRange(out startDate, out endDate);

            // The days of each employee and type, summed into the type's column.
            Dictionary<object, Dictionary<string, double>> days = new Dictionary<object, Dictionary<string, double>>();
            foreach (object[] row in ReadRows("SELECT ah.Reference, ah.AbsenceType, SUM(ah.NoOfDays) FROM sgtbl_AbsenceHistory ah WHERE ah.AbsStartDate >= ? AND ah.AbsStartDate <= ? GROUP BY ah.Reference, ah.AbsenceType", startDate, endDate))
            {
                string column = Array.Find(AbsenceColumns, c => string.Equals(c, Convert.ToString(row[1]), StringComparison.OrdinalIgnoreCase)) ?? OTHER_COLUMN;
                Dictionary<string, double> employeeDays;
                if (!days.TryGetValue(row[0], out employeeDays))
                {
                    employeeDays = new Dictionary<string, double>();
                    days.Add(row[0], employeeDays);
                }
                double total;
                employeeDays.TryGetValue(column, out total);
                employeeDays[column] = total + ToDouble(row[2]);
            }

            foreach (KeyValuePair<object, Dictionary<string, double>> employee in days)
            {
                foreach (KeyValuePair<string, double> column in employee.Value)
                {
                    ProcessStatement(string.Format("UPDATE {0}.{1} SET {2} = ? WHERE Reference = ?", PLACEHOLDER_SQL_CLAUSE, tableName, column.Key), column.Value, employee.Key);
                }
            }

            return true;
        }

        /// <summary>
        /// The report's date range: the Date Range criterion, or the low and high values of the
        /// absence start and end date criteria; the whole of the absence year up to the process
        /// date where the report sets none.
        /// </summary>
        private void GetDateRange(out DateTime startDate, out DateTime endDate)
        {
            startDate = _context.AbsenceStartDate;
            endDate = _context.ProcessDate;

            if (_context.InitialCriteria == null)
            {
                return;
            }

            foreach (ICriterion criterion in _context.InitialCriteria)
            {
                IBetweenCriterionValue<DateTime> range = criterion.Value as IBetweenCriterionValue<DateTime>;
                if (range == null || criterion.State == CriterionState.None)
                {
                    continue;
                }

                if (criterion.ToString() == "Date Range")
                {
                    startDate = range.LowValue;
                    endDate = range.HighValue;
                }
                else if (criterion.ToString() == "AbsenceHistory.AbsStartDate")
                {
                    startDate = range.LowValue;
                }
                else if (criterion.ToString() == "AbsenceHistory.AbsEndDate")
                {
                    endDate = range.HighValue;
                }
            }
        }
    }
}
