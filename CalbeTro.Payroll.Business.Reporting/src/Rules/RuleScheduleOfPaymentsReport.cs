/*
 * Handles employee pension history queries by updating the company details record rather than
 * building a temporary table. It raises LastPensionPaymentMade to the upper end of the first date
 * range criterion in the context. A value that is already at or beyond that date is left
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleScheduleOfPaymentsReport : RuleBase
    {
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool bRelevant = false;

            // Compared in lower case, so any casing of the view name matches, as does any name
            // starting with the tmp_ form of it.
            if (originalQueryTable.Name.ToLower() == "view_employeepensionhistory" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_employeepensionhistory"))
            {
                bRelevant = true;
            }

            return bRelevant;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<String> statementList = new List<string>();
            string sUpperDateRangeValue = GetUpperDateRangeValue();
            StringBuilder sQuery = new StringBuilder();

            sQuery.Remove(0, sQuery.Length);

            // "{0}" is passed as the first argument, so the statement keeps a literal {0} in front
            // of the table name, while sUpperDateRangeValue fills both {1} slots.
            sQuery.AppendFormat(@"UPDATE {0}.sgtbl_CompanyDetails t1 SET t1.LastPensionPaymentMade={1} WHERE t1.LastPensionPaymentMade < {1} OR t1.LastPensionPaymentMade IS NULL", "{0}", sUpperDateRangeValue);

            statementList.Add(sQuery.ToString());

            ProcessStatements(statementList);

            // Returns false after running the update, since no table is created here.
            return false;
        }

        /// <summary>
        /// Uses only the first between criterion over DateTime values. It returns an empty string
        /// when InitialCriteria is null or holds no such criterion.
        /// </summary>
        private string GetUpperDateRangeValue()
        {
            string result = string.Empty;

            if (_context.InitialCriteria != null)
            {
                foreach (var oCriterion in _context.InitialCriteria)
                {
                    //is the criteria is a between criterion?  process it..
                    if (oCriterion is IBetweenCriterion<DateTime>)
                    {
                        DateTime upperRange = (oCriterion.Value as IBetweenCriterionValue<DateTime>).HighValue;

                        // Month and day are not zero-padded, so a month of 3 is written as 3, not
                        // 03.
                        result = String.Format("#{0}-{1}-{2}#", upperRange.Year, upperRange.Month, upperRange.Day);

                        break;
                    }
                }
            }

            return result;
        }
    }
}
