/*
 * Fills a temporary table with one row per pay run of the payment history. CreateTemporaryTable
 * drops and recreates the table and its two indexes, then builds one WHERE filter together with
 * its parameter list. It reads the payments ordered by HistoryRef and Instance and writes one
 * INSERT for each block of rows that share a HistoryRef. The grouping loop relies on that ordering
 * to find each pay run's rows together.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Builds the historic PaySlipPayments table: one row per pay run (HistoryRef) of an
    /// employee, holding the number of payments and, in column groups 1 to 30 in Instance order,
    /// each payment's description, hours, rate, total and holiday amount.
    /// </summary>
    internal class RulePayslipPaymentsHistorical : RuleBase
    {
        /// <summary>
        /// The number of column groups that are created and filled. A pay run with more payments
        /// still records its full count in NumItems: 33 payments give NumItems 33, with groups 1 to
        /// 30 filled and the last three left out.
        /// </summary>
        private const int noOfPayments = 30;

        private readonly bool _isOnlinePayslip;

        public RulePayslipPaymentsHistorical(bool isOnlinePayslip)
        {
            _isOnlinePayslip = isOnlinePayslip;
        }

        /// <summary>
        /// Matches the view name, or any name that starts with its tmp_ form, ignoring case. These
        /// are the same names that RulePayslipPaymentsCurrent matches.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_payslippayments" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_payslippayments");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder statementBuilder = new StringBuilder();

            statementBuilder.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, HistoryRef TEXT, NumItems INTEGER", PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= noOfPayments; ++i)
            {
                statementBuilder.AppendFormat(", Desc{0} TEXT, Hours{0} DOUBLE, Rate{0} DOUBLE, Total{0} DOUBLE, Holiday{0} DOUBLE", i);
            }
            statementBuilder.Append(")");
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE INDEX HistoryRefIndex ON {0}.{1} (HistoryRef)", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(statementBuilder.ToString());

            ProcessStatements(sqlStatements);

            // Online payslips include every pay run; other reports take only the runs flagged
            // SelForHistReport, within the Updates Reference range where the report sets one.
            List<object> values = new List<object>();
            StringBuilder filter = new StringBuilder();
            if (!GetShowZeroValuesFlag())
            {
                filter.Append(" AND ph.AmtCur + ph.AmtHol<>0");
            }
            if (!_isOnlinePayslip)
            {
                filter.Append(" AND up.SelForHistReport<>0");
            }
            // Every placeholder in filter comes from AddUpdateFilter, which adds them in the same
            // order as their values, so the parameters line up.
            AddUpdateFilter(filter, values);

            // WHERE 1=1 lets each optional filter begin with AND. Ordering by HistoryRef and then
            // Instance keeps each pay run's rows together and in payslip order, which the grouping
            // loop below depends on.
            List<object[]> payments = ReadRows("SELECT up.HistoryRef, ph.Reference, ph.Description, ph.HrsNoCur, ph.RateAmtCur, ph.AmtCur + ph.AmtHol, ph.AmtHol " +
                "FROM sgtbl_updatestatus up INNER JOIN sgtbl_paymenthistory ph ON ph.HistoryRef=up.HistoryRef WHERE 1=1" + filter +
                " ORDER BY up.HistoryRef, ph.Instance", values.ToArray());

            int index = 0;
            // Each pass counts the consecutive rows whose HistoryRef equals the first row's,
            // comparing the boxed values with object.Equals. For HistoryRefs A, A, B, the first
            // pass counts 2 and moves index to 2; the second counts 1 and ends the loop.
            while (index < payments.Count)
            {
                object historyRef = payments[index][0];
                int count = 0;
                while (index + count < payments.Count && Equals(payments[index + count][0], historyRef))
                {
                    ++count;
                }

                List<object> rowValues = new List<object> { payments[index][1], historyRef, count };
                StringBuilder columns = new StringBuilder("Reference, HistoryRef, NumItems");
                StringBuilder parameters = new StringBuilder("?, ?, ?");
                // Only the first noOfPayments rows get column groups. The INSERT names only the
                // groups it fills, so any unused groups stay null.
                for (int i = 0; i < count && i < noOfPayments; ++i)
                {
                    object[] payment = payments[index + i];
                    columns.AppendFormat(", Desc{0}, Hours{0}, Rate{0}, Total{0}, Holiday{0}", i + 1);
                    parameters.Append(", ?, ?, ?, ?, ?");
                    rowValues.AddRange(new[] { payment[2], payment[3], payment[4], payment[5], payment[6] });
                }

                ProcessStatement(string.Format("INSERT INTO {0}.{1} ({2}) VALUES ({3})", PLACEHOLDER_SQL_CLAUSE, tableName, columns, parameters), rowValues.ToArray());
                index += count;
            }

            return true;
        }

        /// <summary>
        /// Limits the pay runs to the employees of each Updates Reference range criterion.
        /// </summary>
        private void AddUpdateFilter(StringBuilder filter, List<object> values)
        {
            // With no initial criteria, no Reference range is added.
            if (_context.InitialCriteria == null)
            {
                return;
            }

            foreach (ICriterion criterion in _context.InitialCriteria)
            {
                IBetweenCriterionValue<int> range = criterion.Value as IBetweenCriterionValue<int>;
                // Both words are matched with case-sensitive Contains. Whatever the Type, as long
                // as it is not None, both LowValue and HighValue are bound. A range of 5 to 9
                // appends "AND up.Reference >= ? AND up.Reference <= ?" with 5 and 9. Each
                // matching criterion adds its own clause, so all of them must hold.
                if (criterion.Name.Contains("Updates") && criterion.Name.Contains("Reference") && range != null && range.Type != BetweenCriterionType.None)
                {
                    filter.Append(" AND up.Reference >= ? AND up.Reference <= ?");
                    values.Add(range.LowValue);
                    values.Add(range.HighValue);
                }
            }
        }
    }
}
