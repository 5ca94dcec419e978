/*
 * Builds the P11 heading table: one row per selected employee with history in the tax year,
 * holding the year-end year, the current tax code, and up to four codes used during the year with
 * the period each started. A scratch table (tableName plus "_tmp") lists each employee's distinct
 * codes with their first week and month. A loop then ranks those codes by start week to fill the
 * numbered columns. All statements are queued and run together by ProcessStatements, and the
 * scratch table must exist while the loop's updates run; it is dropped at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleP11Heading : RuleBase
    {
        /// <summary>
        /// Must equal the number of TaxCodePrevN and DatePrevN columns created below, because the
        /// loop builds those column names from 1 up to this value.
        /// </summary>
        private const int NumberOfPreviousTaxCodesInYear = 4;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool retVal = false;

            if ((originalQueryTable.Name.ToLower() == "view_p11heading") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_p11heading")))
            {
                retVal = true;
            }

            return retVal;
        }




        protected override bool CreateTemporaryTable(String tableName)
        {
            List<String> executableStatements = new List<String>();

            StringBuilder endDateRange = new StringBuilder();
            StringBuilder startDateRange = new StringBuilder();

            DateTime endOfTaxYear = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);
            DateTime startOfTaxYear = CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate);

            String tempTableName = tableName + "_tmp";
            StringBuilder sqlBuilder = new StringBuilder();
            StringBuilder sqlSubQueryBuilder = new StringBuilder();

            endDateRange.AppendFormat("#{0}-{1}-{2}#", endOfTaxYear.Year, endOfTaxYear.Month, endOfTaxYear.Day);
            startDateRange.AppendFormat("#{0}-{1}-{2}#", startOfTaxYear.Year, startOfTaxYear.Month, startOfTaxYear.Day);

            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            sqlBuilder.AppendFormat(
                "CREATE TABLE {0}.{1} (Reference INTEGER, YearEnd INTEGER, TaxCodeCurrent TEXT, TaxCodePrev1 TEXT, TaxCodePrev2 TEXT, TaxCodePrev3 TEXT, TaxCodePrev4 TEXT, DatePrev1 INTEGER, DatePrev2 INTEGER, DatePrev3 INTEGER, DatePrev4 INTEGER)",
                "{0}", tableName);
            executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tempTableName); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Groups history by employee, period, code and week-1 flag. When Wk1BasisFlag is set,
            // TaxCodeApplied appends " M1" for MONTHLY or ANNUALLY and " W1" for any other period,
            // so code "500L" paid weekly on that basis becomes "500L W1". Min TaxWeek and TaxMonth
            // give the first period each combination was used.
            sqlBuilder.AppendFormat("SELECT pvh.Reference, TaxCode & IIF(Wk1BasisFlag, IIF(STRCOMP(UCASE(PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'ANNUALLY'), ' W1', ' M1'), ' M1'), '') As TaxCodeApplied, Min(TaxWeek) As TaxWeekApplied, Min(TaxMonth) As TaxMonthApplied, PaymentPeriod INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_EeRepSeln es WHERE up.Reference=es.Reference AND es.UserID={4} AND up.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} GROUP BY pvh.Reference, PaymentPeriod, TaxCode, Wk1BasisFlag", "{0}", tempTableName, startDateRange.ToString(), endDateRange.ToString(), _context.UserID); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Seeds one row per employee straight from the history table rather than through
            // update status; YearEnd is the calendar year of the year-end date.
            sqlBuilder.AppendFormat("INSERT INTO {0}.{1} (Reference, YearEnd) SELECT pvh.Reference, {2} FROM sgtbl_PayValuesHistory pvh, sgtbl_EeRepSeln es WHERE pvh.Reference=es.Reference AND es.UserID={5} AND pvh.ProcessDate >= {3} AND pvh.ProcessDate <= {4} GROUP BY pvh.Reference",
                "{0}", tableName, endOfTaxYear.Year, startDateRange.ToString(), endDateRange.ToString(), _context.UserID); executableStatements.Add(sqlBuilder.ToString());

            // Passing "{0}" and "{1}" as arguments leaves those placeholders in the template, so
            // each loop pass can format it again with IN or NOT IN and a rank.
            sqlSubQueryBuilder.AppendFormat(
                " AND pt.TaxCodeApplied {0} IN (SELECT TOP {1} TaxCodeApplied FROM {2} pt{1} WHERE pt{1}.Reference=p11.Reference ORDER BY TaxWeekApplied DESC)",
                "{0}", "{1}", tempTableName);

            // Pass i selects the code that is among the i latest by TaxWeekApplied and, from pass
            // 2 on, not among the i-1 latest, which is the i-th latest. With codes starting in
            // weeks 1, 10 and 30, pass 1 takes week 30's code, pass 2 week 10's and pass 3 week
            // 1's; pass 4 finds none.
            for (Int32 iPreviousTaxCode = 1; iPreviousTaxCode <= NumberOfPreviousTaxCodesInYear; iPreviousTaxCode++)
            {
                sqlBuilder.Remove(0, sqlBuilder.Length);
                // Clearing first makes a column with no ranked code end as '' rather than null;
                // the matching DatePrev column is not cleared.
                sqlBuilder.AppendFormat("UPDATE {0}.{1} p11 SET p11.TaxCodePrev{2}=''", "{0}", tableName, iPreviousTaxCode);
                executableStatements.Add(sqlBuilder.ToString());

                sqlBuilder.Remove(0, sqlBuilder.Length);
                // DatePrev takes the month for MONTHLY or ANNUALLY payment periods and the week
                // for any other.
                sqlBuilder.AppendFormat("UPDATE {0}.{1} p11, {0}.{2} pt SET p11.TaxCodePrev{3}=pt.TaxCodeApplied, p11.DatePrev{3}=IIF(STRCOMP(UCASE(PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'ANNUALLY'), TaxWeekApplied, TaxMonthApplied), TaxMonthApplied) WHERE pt.Reference=p11.Reference", "{0}", tableName, tempTableName, iPreviousTaxCode);
                sqlBuilder.AppendFormat(sqlSubQueryBuilder.ToString(), "", iPreviousTaxCode);
                if (iPreviousTaxCode > 1)
                {
                    sqlBuilder.AppendFormat(sqlSubQueryBuilder.ToString(), "NOT", iPreviousTaxCode - 1);
                }
                executableStatements.Add(sqlBuilder.ToString());
            }


            sqlBuilder.Remove(0, sqlBuilder.Length);
            // The current code comes from the history record at the employee's latest process date
            // within the year, with the same suffix rule applied to the update-status payment
            // period. The subquery ignores the user selection, but only rows already in the table
            // are updated.
            sqlBuilder.AppendFormat(
                "UPDATE {0}.{1} p11, (SELECT TaxCode & IIF(pvh.Wk1BasisFlag, IIF(STRCOMP(UCASE(up.PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(up.PaymentPeriod), 'ANNUALLY'), ' W1', ' M1'), ' M1'), '') AS TaxCodeTemp, pvh.Reference FROM sgtbl_PayValuesHistory pvh,  sgtbl_UpdateStatus up WHERE up.HistoryRef = pvh.HistoryRef AND  pvh.ProcessDate IN (Select MAX(ProcessDate) FROM sgtbl_PayValuesHistory pvhTemp WHERE pvh.Reference = pvhTemp.Reference AND pvhTemp.ProcessDate >= {2}  AND pvhTemp.ProcessDate <= {3}) ) AS pTemp SET p11.TaxCodeCurrent = pTemp.TaxCodeTemp WHERE p11.Reference = pTemp.Reference", "{0}", tableName, startDateRange.ToString(), endDateRange.ToString());
            executableStatements.Add(sqlBuilder.ToString());

            sqlBuilder.Remove(0, sqlBuilder.Length);
            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tempTableName); executableStatements.Add(sqlBuilder.ToString());

            ProcessStatements(executableStatements);

            return true;
        }
    }
}
