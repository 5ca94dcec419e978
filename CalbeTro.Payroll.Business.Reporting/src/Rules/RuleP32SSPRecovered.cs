/*
 * Recalculates the SSP recovered figure in the statutory funding table for a range of tax months
 * in the year containing the process date. GetDateRange can narrow the default range of 1 to 12
 * from a "Tax Month" criterion, and the SSPRecoveredM columns for those months are zeroed. A
 * one-row scratch table under tableName then totals NIC and SSP over the range for all employees.
 * The result goes into the last month's column before the scratch table is dropped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleP32SSPRecovered : RuleBase
    {
        /// <summary>
        /// These fields keep their values between calls on the same instance, because GetDateRange
        /// overwrites them only when a matching criterion is present.
        /// </summary>
        private Int32 _firstMonth = 1;
        private Int32 _lastMonth = 12;

        /// <summary>
        /// Applies to every table whatever its name.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return true;
        }

        protected override Boolean CreateTemporaryTable(String tableName)
        {
            List<String> executableStatements = new List<String>();

            StringBuilder sqlExecuter = new StringBuilder();

            StringBuilder startRange = new StringBuilder();
            StringBuilder endRange = new StringBuilder();
            StringBuilder yearEnd = new StringBuilder();

            DateTime startOfTaxYear = CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate);
            DateTime endOfTaxYear = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);

            GetDateRange();

            // For the start date, tax month m maps to calendar month m+3, or from month 10 to m-9
            // in the year-end year, so tax month 1 starts in month 4 and month 10 in month 1.
            if (_firstMonth >= 10)
            {
                startRange.AppendFormat("#{0}-{1}-{2}#", endOfTaxYear.Year, _firstMonth - 9, startOfTaxYear.Day);
            }
            else
            {
                startRange.AppendFormat("#{0}-{1}-{2}#", startOfTaxYear.Year, _firstMonth + 3, startOfTaxYear.Day);
            }

            // The end date falls one calendar month later: m+4, or from month 9 m-8 in the
            // year-end year, so tax month 8 ends in month 12 and month 12 in month 4.
            if (_lastMonth >= 9)
            {
                endRange.AppendFormat("#{0}-{1}-{2}#", endOfTaxYear.Year, _lastMonth - 8, endOfTaxYear.Day);
            }
            else
            {
                endRange.AppendFormat("#{0}-{1}-{2}#", startOfTaxYear.Year, _lastMonth + 4, endOfTaxYear.Day);
            }

            yearEnd.AppendFormat("#{0}-{1}-{2}#", endOfTaxYear.Year, endOfTaxYear.Month, endOfTaxYear.Day);

            // Every month in the range is zeroed, so all months before the last hold 0; only
            // _lastMonth receives a value below.
            for (Int32 currentMonth = _firstMonth; currentMonth <= _lastMonth; currentMonth++)
            {
                sqlExecuter.Remove(0, sqlExecuter.Length); sqlExecuter.AppendFormat(
                    "UPDATE {0}.sgtbl_statutoryFunding sf SET SSPRecoveredM{1}=0 WHERE sf.EndOfTaxYear={2}",
                    "{0}", currentMonth, yearEnd.ToString());
                executableStatements.Add(sqlExecuter.ToString());
            }

            sqlExecuter.Remove(0, sqlExecuter.Length); sqlExecuter.AppendFormat(
                "DROP TABLE {0}.{1}", "{0}", tableName);
            executableStatements.Add(sqlExecuter.ToString());

            // With no GROUP BY the aggregates yield a single row; SSPThreshold is the largest
            // SSPPercThresh among legislation rows for this year end.
            sqlExecuter.Remove(0, sqlExecuter.Length); sqlExecuter.AppendFormat(
                "SELECT sum(EmployeeNIC) + sum(EmployerNIC) - sum(EmployeeRebate) - sum(EmployerRebate) As TotalNIC, sum(SSPPaid) As TotalSSPPaid, max(SSPPercThresh) As SSPThreshold INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_LegislationDetails l WHERE up.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} AND l.EndOfTaxYear={4}",
                "{0}", tableName, startRange.ToString(), endRange.ToString(), yearEnd.ToString());
            executableStatements.Add(sqlExecuter.ToString());

            // Recovered SSP is SSP paid minus FIX(NIC total times threshold)/100, floored at zero,
            // and is zero when the NIC total is negative. For example, NIC 1000, threshold 13 and
            // SSP 200 give 200 - 130 = 70.
            sqlExecuter.Remove(0, sqlExecuter.Length); sqlExecuter.AppendFormat(
                "UPDATE {0}.sgtbl_statutoryFunding sf, {0}.{1} SET SSPRecoveredM{2}=IIF(TotalNIC>=0, IIF(TotalSSPPaid-(FIX(TotalNIC*SSPThreshold)/100.0)>0, TotalSSPPaid-(FIX(TotalNIC*SSPThreshold)/100.0), 0.0), 0.0) WHERE sf.EndOfTaxYear={3}",
                "{0}", tableName, _lastMonth, yearEnd.ToString());
            executableStatements.Add(sqlExecuter.ToString());

            sqlExecuter.Remove(0, sqlExecuter.Length); sqlExecuter.AppendFormat(
                "DROP TABLE {0}.{1}", "{0}", tableName);
            executableStatements.Add(sqlExecuter.ToString());

            ProcessStatements(executableStatements);

            return false;
        }

        private void GetDateRange()
        {
            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criterion in _context.InitialCriteria)
                {
                    // If several criteria match "Tax Month" and are not cleared, the last one
                    // wins; its value is expected to be an Int32 between value.
                    if (criterion.ToString() == "Tax Month" && criterion.State != CriterionState.Clear)
                    {
                        this._firstMonth = (Int32)(criterion.Value as IBetweenCriterionValue<Int32>).LowValue;
                        this._lastMonth = (Int32)(criterion.Value as IBetweenCriterionValue<Int32>).HighValue;
                    }
                }
            }
        }
    }
}
