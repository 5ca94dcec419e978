/*
 * Flattens the active loans of each employee with no work end date into one row of a rebuilt
 * temporary table with ten numbered description and total slots. CreateTemporaryTable measures the
 * largest loan count per selected employee. It builds a filter for active status and, unless zero
 * values are shown, a positive payment. It then queues drop, create, index and insert statements
 * plus one UPDATE per slot, and hands them to ProcessStatements in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Xml;
using Sage.Reporting.Services;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Fix current PaySlip Loans.
    /// </summary>
    internal class RulePayslipLoansCurrent : RuleBase
    {
        /// <summary>
        /// Caps both the slot columns created and the UPDATE statements generated.
        /// </summary>
        const int noOfLoans = 10;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool isTableRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_paysliploans" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_paysliploans"))
            {
                isTableRelevant = true;
            }

            return isTableRelevant;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();

            StringBuilder statementBuilder = new StringBuilder();
            StringBuilder instanceBuilder = new StringBuilder();
            StringBuilder filterBuilder = new StringBuilder();
            StringBuilder updateBuilder = new StringBuilder();

            // Groups loans by employee, largest count first, over employees in this user's
            // selection with no work end date; negative or above-10 results become 10 below.
            statementBuilder.AppendFormat("SELECT COUNT(1) FROM (sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeeloan ep ON ep.Reference=es.Reference) JOIN sgtbl_employeepersonal ee ON ee.Reference=ep.Reference WHERE ee.WorkEndDate is null AND es.UserID={0} GROUP BY ep.Reference ORDER BY COUNT(1) DESC", _context.UserID);
            int overallNoOfRows = CountRows(statementBuilder.ToString());
            statementBuilder.Remove(0, statementBuilder.Length);

            if (overallNoOfRows < 0 || overallNoOfRows > noOfLoans)
            {
                overallNoOfRows = noOfLoans;
            }

            if (!GetShowZeroValuesFlag())
            {
                // Leave out loan lines having zero payment values
                filterBuilder.Append(" AND (AmtPaidCur+AmtPaidHol)>0 ");
            }

            //a pay slip should only show a status = active loans
            filterBuilder.Append(" AND Status=0");

            if (_context.ReportType == PayrollReportTypes.Payslip)
            {
                updateBuilder.Append("Instance");
            }
            else
            {
                updateBuilder.Append("CustomReportOrder");
            }

            // The literal {0} before the table name stays in each queued statement; only the name
            // is substituted.
            statementBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);

            statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
            // Each pass adds a Desc and Total column with the slot number, so ten passes give
            // Desc1 to Desc10 and Total1 to Total10.
            for (int i = 1; i <= noOfLoans; ++i)
            {
                statementBuilder.AppendFormat(", Desc{0} TEXT, Total{1} DOUBLE", i, i);
            }
            statementBuilder.AppendFormat(")", new object[0]);

            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            // Adds one row per selected employee with at least one loan passing the filter,
            // NumItems holding that count; the slots stay unset until the updates run.
            statementBuilder.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ea.Reference, COUNT(1) FROM (sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeeloan ea ON ea.Reference=es.Reference) LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=ea.Reference WHERE ee.WorkEndDate is null AND es.UserId={2} {3} GROUP BY ea.Reference", "{0}", tableName, _context.UserID, filterBuilder.ToString());
            sqlStatements.Add(statementBuilder.ToString());

            // {3} gets the filter now; NOT or nothing, a TOP count and an alias suffix fill {0} to
            // {2} on each pass of the loop.
            string selectInstancesFilter = " AND ea.Instance {0} IN (SELECT TOP {1} ea{2}.Instance FROM view_employeeloans ea{2} WHERE ea{2}.Reference=pp.Reference {3} ORDER BY ea{2}.Instance)";
            string loanUpdate = string.Format(selectInstancesFilter, new object[] { "{0}", "{1}", "{2}", filterBuilder.ToString() });

            // Now update the table of interest
            for (int i = 1; i <= overallNoOfRows; ++i)
            {
                instanceBuilder.Remove(0, instanceBuilder.Length);
                // Builds e.g. {0}2={1}, filled next as Desc2=Description and
                // Total2=AmtPaidCur+AmtPaidHol.
                instanceBuilder.AppendFormat("{0}{1}={2}", "{0}", i, "{1}");
                statementBuilder.Remove(0, statementBuilder.Length);
                // Joins each employee row to all its loans; the WHERE and Instance filters decide
                // which single loan fills this slot.
                statementBuilder.AppendFormat("UPDATE {0}.{1} pp, view_employeeloans ea SET ", "{0}", tableName);
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Desc", "Description");
                statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Total", "AmtPaidCur+AmtPaidHol");
                statementBuilder.Append(" WHERE ea.Reference=pp.Reference");

                // Slot i takes the loan whose Instance is among the first i filtered loans but not
                // the first i-1; for i=2 that is the second loan by Instance.
                if (i > 1)
                {	// Don't include previous instances of loans.
                    statementBuilder.AppendFormat(loanUpdate, "NOT", i - 1, 1);
                }

                // Select instances above the current one.
                statementBuilder.AppendFormat(loanUpdate, "", i, 2);

                sqlStatements.Add(statementBuilder.ToString());
            }

            ProcessStatements(sqlStatements);

            return true;
        }
    }
}
