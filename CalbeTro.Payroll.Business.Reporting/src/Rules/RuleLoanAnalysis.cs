/*
 * Builds a per-employee loan table with ten numbered slots, each holding a description and a paid
 * total. CreateTemporaryTable queues statements that recreate and index the table, add one row per
 * current employee in the context user's selection, and set every slot to placeholder values.
 * Then, slot by slot, it copies the paid amounts of loans whose loan type has a CustomReportOrder
 * equal to the slot number. ProcessStatements runs the queued statements as one batch.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_LOANANALYSIS view.  Build a temporary table holding the custom
    /// loans of each current employee.
    /// </summary>
    internal class RuleLoanAnalysis : RuleBase
    {
        /// <summary>
        /// This fixed slot count sets both the column groups created and the slot updates issued.
        /// </summary>
        private const int noOfLoans = 10;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            var retVal = false;

            // The name is lowered before comparing. It matches the exact view name or any name
            // that starts with the tmp_ prefix.
            if (originalQueryTable.Name.ToLower() == "view_loananalysis" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_loananalysis"))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            var statements = new List<string>();
            var sb = new StringBuilder();
            var customColString = new StringBuilder();
            var date = new StringBuilder();

            // Unpadded #year-month-day# literal of the tax-year end returned by
            // CalculationUtilities.GetEndOfTaxYear for the process date.
            date.AppendFormat("#{0}-{1}-{2}#", CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Year, CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Month, CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Day);

            // How many custom loans are there in use?
            sb.Remove(0, sb.Length);
            sb.AppendFormat("SELECT COUNT(1) as ced FROM sgtbl_loantype lt WHERE lt.CustomReportOrder>0");
            var noOfCustomRows = CountRows(sb.ToString());
            // A negative count, or one above 10, is replaced by 10, so the value ends up between 0
            // and 10.
            if (noOfCustomRows < 0 || noOfCustomRows > noOfLoans)
            {
                noOfCustomRows = noOfLoans;
            }

            // Remove the existing temporary table.
            sb.Remove(0, sb.Length);
            sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sb.ToString());

            // Create a new table based on the view table definition.
            sb.Remove(0, sb.Length);
            // Ten slots of two columns plus Reference and NumItems give 22 columns.
            sb.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
            for (int noColumnsRows = 1; noColumnsRows <= noOfLoans; noColumnsRows++)
            {
                sb.AppendFormat(", Desc{0} TEXT, Total{0} DOUBLE", noColumnsRows);
            }
            sb.AppendFormat(")");
            statements.Add(sb.ToString());

            // Create an index on the reference column in the query table.
            sb.Remove(0, sb.Length);
            // The slot updates join on Reference.
            sb.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
            statements.Add(sb.ToString());

            // Insert the number of active loans that each employee may have.
            sb.Remove(0, sb.Length);
            // Adds one row per employee in this user's selection whose WorkEndDate is null.
            // NumItems counts that employee's loans with Status 0.
            sb.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ee.Reference, (SELECT Count(1) FROM sgtbl_employeeloan ep WHERE ep.Reference=ee.Reference AND ep.Status=0) FROM sgtbl_eerepseln es LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=es.Reference WHERE ee.WorkEndDate is null AND es.UserID={2}", "{0}", tableName, _context.UserID);
            statements.Add(sb.ToString());

            // Set the default column values.
            for (int noColumnsRows = 1; noColumnsRows <= noOfLoans; noColumnsRows++)
            {
                sb.Remove(0, sb.Length);
                // Every slot starts as 'Unused' with a zero total. Slots whose order number
                // matches no loan type stay that way.
                sb.AppendFormat("UPDATE {0}.{1} pd SET Desc{2}='Unused', Total{2}=0", "{0}", tableName, noColumnsRows);
                statements.Add(sb.ToString());
            }

            // Custom columns.
            for (int noCustomRows = 1; noCustomRows <= noOfLoans; noCustomRows++)
            {
                customColString.Remove(0, customColString.Length);
                // For slot 3 this yields the template {0}3={1}, which the next format call turns
                // into Total3=AmtPaidCur+AmtPaidHol.
                customColString.AppendFormat("{0}{1}={2}", "{0}", noCustomRows, "{1}");

                sb.Remove(0, sb.Length);
                sb.AppendFormat("UPDATE {0}.{1} pd, sgtbl_employeeloan ep, sgtbl_loantype pt SET ", "{0}", tableName);
                sb.AppendFormat(customColString.ToString(), "Total", "AmtPaidCur+AmtPaidHol");
                // Matches the employee by Reference and the loan type by ep.LoanReference. Only
                // loans with Status 0 whose type has this slot's CustomReportOrder are copied.
                sb.AppendFormat(" WHERE ep.Reference=pd.Reference AND pt.Reference=ep.LoanReference AND pt.CustomReportOrder={1} AND ep.Status=0", date.ToString(), noCustomRows);
                statements.Add(sb.ToString());

                sb.Remove(0, sb.Length);
                // Copies the loan type's Description into this slot for every row, but only when
                // the table holds at least one row.
                sb.AppendFormat("UPDATE {0}.{1} pd, sgtbl_loantype pt SET Desc{2}=Description WHERE pt.CustomReportOrder={2} AND ((SELECT COUNT(1) FROM {0}.{1} pd1) > 0)", "{0}", tableName, noCustomRows);
                statements.Add(sb.ToString());
            }

            ProcessStatements(statements);

            return true;
        }
    }
}
