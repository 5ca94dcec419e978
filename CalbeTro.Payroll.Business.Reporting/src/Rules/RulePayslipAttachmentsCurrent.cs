using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Spreads the current attachment deductions of each selected employee across up to 12 column
    /// groups in Instance order.
    /// </summary>
    internal class RulePayslipAttachmentsCurrent : RuleBase
    {
        private const int noOfAttachments = 12;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool result = false;

            if (originalQueryTable.Name.ToLower() == "view_payslipattachments" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_payslipattachments"))
            {
                result = true;
            }
            return result;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            var statements = new List<string>();
            var sql = new StringBuilder();
            var fieldNameBuilder = new StringBuilder();
            var whereClause = new StringBuilder();
            var attachmentOrderField = new StringBuilder();
            var instanceFilterText = new StringBuilder();

            // Find the number of attachments of the person having most attachments
            sql.AppendFormat("SELECT COUNT(1) FROM (sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeeattachment ep ON ep.Reference=es.Reference) LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=ep.Reference WHERE ee.WorkEndDate is null AND es.UserId={0} GROUP BY ep.Reference ORDER BY COUNT(1) DESC", _context.UserID);
            int maxNoOfItems = CountRows(sql.ToString());
            sql.Remove(0, sql.Length);
            // A negative or over-limit count is clamped to 12 so the loop never goes past the
            // columns created.
            if (maxNoOfItems < 0 || maxNoOfItems > noOfAttachments)
            {
                maxNoOfItems = noOfAttachments;
            }

            // Set the filtering criteria based on the display zeroes option and the report type
            if (!GetShowZeroValuesFlag())
            {
                // When zero values are hidden, deductions of half a penny or less are left out of
                // the counts and the slots alike.
                whereClause.Append(" AND (AmtDednCur+AmtDednHol)>0.005 ");
            }

            if (_context.ReportType == PayrollReportTypes.Payslip)
            {
                // If the report is a Payslip, then the attachments should appear in the instance order
                // Instance field contains the attachment's instance position within employee record in db
                // Items are added therefore they keep their relative order as defined by the user
                attachmentOrderField.Append("Instance");
            }
            else
            {
                // If the report is recent activity, the order of the attachments is important and follows the order
                // of the attachments as defined in the attachment style
                attachmentOrderField.Append("CustomReportOrder");
            }

            // Drop table
            sql.Remove(0, sql.Length);
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sql.ToString());

            // Create empty table
            sql.Remove(0, sql.Length);
            sql.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
            for (var r = 1; r <= noOfAttachments; r++)
            {
                sql.AppendFormat(", Desc{0} TEXT, Total{1} DOUBLE, TotalTD{2} DOUBLE", r, r, r);
            }
            sql.AppendFormat(")");
            statements.Add(sql.ToString());

            // Create index
            sql.Remove(0, sql.Length);
            sql.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
            statements.Add(sql.ToString());

            // Insert all Employee references within employement selections
            sql.Remove(0, sql.Length);
            // Employees with no matching attachments after filtering get no row.
            sql.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ea.Reference, Count(1) FROM (sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeeattachment ea ON ea.Reference=es.Reference) LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=ea.Reference WHERE ee.WorkEndDate is null AND es.UserID={2} {3} GROUP BY ea.Reference", "{0}", tableName, _context.UserID, whereClause.ToString());
            statements.Add(sql.ToString());

            // Update the selected attachments in the temp table based on relative position in attachment style
            // Get the top 12 attachments that are selected to be displayed on this report (current or history)
            // Copy the external description and not the descriptions in the attachments table
            instanceFilterText.AppendFormat(" AND ea.Instance {0} IN (SELECT DISTINCT TOP {1} ea{2}.Instance FROM sgtbl_employeeattachment ea{2} WHERE ea{2}.Reference=pp.Reference {3} ORDER BY ea{2}.Instance)", "{0}", "{1}", "{2}", whereClause.ToString());
            for (var n = 1; n <= maxNoOfItems; n++)
            {
                // Prepare fields names
                fieldNameBuilder.Remove(0, fieldNameBuilder.Length);
                fieldNameBuilder.AppendFormat("{0}{1}={2}", "{0}", n, "{1}");

                // Get the Attachment Description, the predefined settlement amount and YTD value
                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} pp, view_employeeattachments ea SET ", "{0}", tableName);
                // An empty AltDescription falls back to the default description.
                sql.AppendFormat(fieldNameBuilder.ToString(), "Desc", "IIF(AltDescription<>'', AltDescription, DefaultDescription)");
                sql.Append(", ");
                sql.AppendFormat(fieldNameBuilder.ToString(), "Total", "AmtDednCur+AmtDednHol");
                sql.Append(", ");
                sql.AppendFormat(fieldNameBuilder.ToString(), "TotalTD", "TotalDeductedTD+AmtDednCur+AmtDednHol");
                sql.Append(" WHERE ea.Reference=pp.Reference");
                if (n > 1)
                {
                    // Case where not the 1st item
                    sql.AppendFormat(instanceFilterText.ToString(), "NOT", n - 1, 1);
                }
                sql.AppendFormat(instanceFilterText.ToString(), "", n, 2);
                statements.Add(sql.ToString());
            }

            ProcessStatements(statements);

            // Query will work on temp table
            return true;
        }
    }
}
