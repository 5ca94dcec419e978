/*
 * Flattens loan history into one row per update and history record in a rebuilt temporary table
 * with ten numbered description and total slots. CreateTemporaryTable builds one filter in two
 * forms, an AND form to follow other conditions and a WHERE form to stand alone. The filter
 * combines a positive-payment rule, unless zero values are shown, with an optional Reference range
 * from the report criteria. It counts the largest number of matching loan rows for any HistoryRef,
 * then queues drop, create, index and insert statements plus one UPDATE per slot, and hands them
 * to ProcessStatements in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Reporting.Model;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Reporting.Services;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Fix historic PaySlip Loans.
    /// </summary>
    internal class RulePayslipLoansHistorical : RuleBase
    {
        /// <summary>
        /// Caps both the slot columns created and the number of UPDATE statements generated.
        /// </summary>
        const int noOfLoans = 10;

        /// <summary>
        /// Set by the constructor; when true the insert takes all update records rather than only
        /// those with SelForHistReport set.
        /// </summary>
        bool _isOnlinePayslip;

        /// <summary>
        /// Constructor for our rule.
        /// </summary>
        public RulePayslipLoansHistorical(bool isOnlinePayslip)
        {
            _isOnlinePayslip = isOnlinePayslip;
        }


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
            StringBuilder emptyFilterBuilder = new StringBuilder();
            StringBuilder updateBuilder = new StringBuilder();
            StringBuilder selectedInstancesBuilder = new StringBuilder();

            if (!GetShowZeroValuesFlag())
            {
                filterBuilder.Append(" AND (AmtPaidCur+AmtPaidHol)>0 ");
                emptyFilterBuilder.Append(" WHERE (AmtPaidCur+AmtPaidHol)>0 ");
            }

            string updateFilter = BuildUpdateFilter();

            if (updateFilter != null && updateFilter.Length > 0)
            {
                filterBuilder.AppendFormat(" AND {0} ", updateFilter);

                // When zero values are shown, emptyFilterBuilder is still empty here, so the range
                // must open with WHERE; otherwise it joins the payment rule with AND.
                if (emptyFilterBuilder.Length > 0)
                {
                    emptyFilterBuilder.AppendFormat(" AND {0} ", updateFilter);
                }
                else
                {
                    emptyFilterBuilder.AppendFormat(" WHERE {0} ", updateFilter);
                }
            }

            statementBuilder.Remove(0, statementBuilder.Length);
            // With both filter parts empty the count runs over every loan history row; the largest
            // per-HistoryRef count comes first.
            statementBuilder.AppendFormat("SELECT COUNT(1) FROM sgtbl_loanhistory ed {0} GROUP BY ed.HistoryRef ORDER BY COUNT(1) DESC", emptyFilterBuilder.ToString());
            int overallNoOfRows = CountRows(statementBuilder.ToString());

            // Negative or above-10 counts become 10, so a record with 14 loans fills only slots 1
            // to 10.
            if (overallNoOfRows < 0 || overallNoOfRows > noOfLoans)
            {
                overallNoOfRows = noOfLoans;
            }

            if (_context.ReportType == PayrollReportTypes.HistoricalPayslip)
            {
                updateBuilder.Append("Instance");
            }
            else
            {
                updateBuilder.Append("CustomReportOrder");
            }

            statementBuilder.Remove(0, statementBuilder.Length);
            // Only the table name is substituted; the literal {0} before it remains in the
            // statement text.
            statementBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);

            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, HistoryRef TEXT, NumItems INTEGER", "{0}", tableName);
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
            statementBuilder.AppendFormat("CREATE INDEX HistoryRefIndex ON {0}.{1} (HistoryRef)", "{0}", tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            string selForHistReport = _isOnlinePayslip ? string.Empty : "AND SelForHistReport<>0";
            // One row per distinct HistoryRef and Reference pair with at least one filtered loan
            // row, NumItems counting those rows; selForHistReport limits update records unless the
            // payslip is online.
            statementBuilder.AppendFormat("INSERT INTO {0}.{1} (HistoryRef, Reference, NumItems) SELECT DISTINCT up.HistoryRef, up.Reference, (SELECT Count(1) FROM sgtbl_loanhistory ed WHERE ed.HistoryRef=up.HistoryRef {3}) FROM sgtbl_updatestatus up, sgtbl_loanhistory ep WHERE ep.HistoryRef=up.HistoryRef {2} {3}", "{0}", tableName, selForHistReport, filterBuilder.ToString());
            sqlStatements.Add(statementBuilder.ToString());

            // The filter fills {3} once; NOT or nothing, a TOP count and an alias suffix remain as
            // {0} to {2} for each pass of the loop.
            selectedInstancesBuilder.AppendFormat(" AND ep.LoanReference {0} IN (SELECT TOP {1} ep{2}.LoanReference FROM sgtbl_loanhistory ep{2} WHERE ep{2}.HistoryRef=pd.HistoryRef {3} ORDER BY ep{2}.Instance)", new object[]{"{0}", "{1}","{2}", filterBuilder.ToString()});

            string loanUpdate = selectedInstancesBuilder.ToString();

            for (int i = 1; i <= overallNoOfRows; ++i)
            {
                instanceBuilder.Remove(0, instanceBuilder.Length);
                // Yields e.g. {0}4={1}, then filled as Desc4=Description and
                // Total4=AmtPaidCur+AmtPaidHol.
                instanceBuilder.AppendFormat("{0}{1}={2}", "{0}", i, "{1}");

                statementBuilder.Remove(0, statementBuilder.Length);
                statementBuilder.AppendFormat("UPDATE {0}.{1} pd, sgtbl_loanhistory ep SET ", "{0}", tableName);
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Desc", "Description");
                statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Total", "AmtPaidCur+AmtPaidHol");
                statementBuilder.AppendFormat(" WHERE ep.HistoryRef=pd.HistoryRef {0}", filterBuilder.ToString());

                // Slot i takes the loan whose LoanReference is in the first i filtered rows by
                // Instance but not the first i-1; for i=4, in TOP 4 and not in TOP 3. Suffixes 1
                // and 2 keep the subquery aliases apart.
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

        /// <summary>
        /// Appends a Reference range for every criterion whose name contains both Updates and
        /// Reference and whose between type is not None, e.g. low 100 and high 120 give Reference
        /// &gt;= 100 AND Reference &lt;= 120; with no criteria it returns an empty string.
        /// </summary>
        private string BuildUpdateFilter()
        {
            StringBuilder filter = new StringBuilder();
            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criterion in _context.InitialCriteria)
                {
                    if (criterion.Name.Contains("Updates") && criterion.Name.Contains("Reference") && (criterion.Value as IBetweenCriterionValue<int>).Type != BetweenCriterionType.None)
                    {
                        int lowValue = (criterion.Value as IBetweenCriterionValue<int>).LowValue;
                        int highValue = (criterion.Value as IBetweenCriterionValue<int>).HighValue;

                        filter.AppendFormat(" Reference >= {0} AND Reference <= {1}", lowValue, highValue);
                    }
                }
            }

            return filter.ToString();
        }
    }
}
