/*
 * Builds a per-employee attachment table with 14 numbered slots, each holding a description, a
 * current-period total and a tax-year-to-date total. Rows come from the current user's employee
 * selection, limited to employees whose WorkEndDate is null. Every slot is first reset to 'Unused'
 * and zero. Then, for each slot number, amounts and description are copied from the attachment
 * type whose CustomReportOrder equals that number. The year-to-date values are taken from the row
 * matching the tax year end derived from the process date.
 */
namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

    #region Documentation

    /// <summary>
    /// Class RuleAttachmentAnalysis. Takes the Attachment analysis / totals view and creates a new table that includes
    /// the attachment descriptions and totals in the required places
    /// </summary>

    #endregion

    internal class RuleAttachmentAnalysis : RuleBase
    {
        /// <summary>
        /// Matches view_attachmentanalysis exactly or any name beginning with
        /// tmp_view_attachmentanalysis, ignoring case.
        /// </summary>
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_attachmentanalysis" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_attachmentanalysis"))
            {
                bRelevant = true;
            }
            return bRelevant;
        }  
      
        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder stmt = new StringBuilder();
            StringBuilder stmtFilter = new StringBuilder();
            StringBuilder stmtYear = new StringBuilder();

            DateTime endOfTaxYear = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);
            // Formats the tax year end as a #year-month-day# date literal, so it can be compared
            // with EndOfTaxYear in the update below.
            stmtYear.AppendFormat(@"#{0}-{1}-{2}#", endOfTaxYear.Year, endOfTaxYear.Month, endOfTaxYear.Day);

            stmt.Remove(0, stmt.Length);
            //Find the number of attachments
            stmt.AppendFormat(@"SELECT COUNT(1) as ced FROM sgtbl_attachmenttype pt WHERE pt.CustomReportOrder>0");
            int nAttachments = CountRows(stmt.ToString());
            // A negative count, or one above the 14 slots, is replaced by 14.
            if(nAttachments<0 || nAttachments>RuleAttachmentAnalysis.noOfAttachments)
            {
                nAttachments = RuleAttachmentAnalysis.noOfAttachments;
            }
           
          
            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat(@"DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString()); 

            //Create the new attachment analysis table
            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat(@"CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= RuleAttachmentAnalysis.noOfAttachments; i++)
            {
                stmt.AppendFormat(@", Desc{0} TEXT, Total{0} DOUBLE, TotalTD{0} DOUBLE", i);
            }
            stmt.AppendFormat(@")");
            sqlStatements.Add(stmt.ToString());

            stmt.Remove(0, stmt.Length);
            // The index on Reference serves the per-slot updates, which each join this table to
            // the attachment tables by Reference.
            stmt.AppendFormat(@"CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            stmt.Remove(0, stmt.Length);
            // One row per employee in this user's report selection. NumItems is a correlated count
            // of that employee's attachments.
            stmt.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ee.Reference, (SELECT Count(1) FROM sgtbl_employeeattachment ep WHERE ep.Reference=ee.Reference) FROM sgtbl_eerepseln es LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=es.Reference WHERE ee.WorkEndDate is null AND es.UserID={2}", PLACEHOLDER_SQL_CLAUSE, tableName, _context.UserID);
           
            sqlStatements.Add(stmt.ToString()); 
    
            for (int i = 1; i <= RuleAttachmentAnalysis.noOfAttachments; i++)
            {
                stmt.Remove(0, stmt.Length);
                // Sets the defaults first, so slots with no matching attachment type, and
                // employees without one, show 'Unused' and zero.
                stmt.AppendFormat("UPDATE {0}.{1} pd SET Desc{2}='Unused', Total{2}=0, TotalTD{2}=0", PLACEHOLDER_SQL_CLAUSE, tableName, i);
                sqlStatements.Add(stmt.ToString());
            }
            for (int i = 1; i <= RuleAttachmentAnalysis.noOfAttachments; i++)
            {
                stmtFilter.Remove(0, stmtFilter.Length);
                // Builds a second-level format string. For i = 3 it yields "{0}3={1}", which the
                // next two lines format into "Total3=AmtDednCur+AmtDednHol" and
                // "TotalTD3=TotalDeductedTD".
                stmtFilter.AppendFormat("{0}{1}={2}", "{0}", i, "{1}");

                stmt.Remove(0, stmt.Length);
                stmt.AppendFormat("UPDATE {0}.{1} pd, sgtbl_employeeattachment ep, sgtbl_attachmenttype pt, sgtbl_employeeattachmentytds epy SET ", PLACEHOLDER_SQL_CLAUSE, tableName);
                stmt.AppendFormat(stmtFilter.ToString(), "Total", "AmtDednCur+AmtDednHol");
                stmt.Append(", ");
                stmt.AppendFormat(stmtFilter.ToString(), "TotalTD", "TotalDeductedTD");
                // Restricts the update to the employee's attachment of the type placed at this
                // slot, and to its year-to-date row for the computed tax year end. Rows without
                // both keep the zeros set earlier.
                stmt.AppendFormat(" WHERE ep.Reference=pd.Reference AND pt.AttachReference=ep.AttachReference AND epy.Reference=ep.Reference AND epy.AttachReference=ep.AttachReference AND epy.EndOfTaxYear={0} AND pt.CustomReportOrder={1}", stmtYear.ToString(), i);
                sqlStatements.Add(stmt.ToString());

                stmt.Remove(0, stmt.Length);
                // Uses AltDescription when it is not empty, otherwise DefaultDescription. The
                // subquery lets the update apply only when the table holds at least one row.
                stmt.AppendFormat("UPDATE {0}.{1} pd, sgtbl_attachmenttype pt SET Desc{2}=IIF(AltDescription<>'', AltDescription, DefaultDescription) WHERE pt.CustomReportOrder={2} AND ((SELECT COUNT(1) FROM {0}.{1} pd1) > 0)", PLACEHOLDER_SQL_CLAUSE, tableName, i);
                sqlStatements.Add(stmt.ToString());
            }

            ProcessStatements(sqlStatements);
            return true;
        }
        private const int noOfAttachments = 14;
    }
}
