using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	/// <summary>
	/// Historical version: one row per history record, with attachments taken from
	/// sgtbl_attachmenthistory.
	/// </summary>
	internal class RulePayslipAttachmentsHistorical : RuleBase
	{
		private const int noOfAttachments = 12;
		/// <summary>
		/// When this is true, online payslips ignore the SelForHistReport selection.
		/// </summary>
		private bool _isOnlinePayslip;

		public RulePayslipAttachmentsHistorical(bool isOnlinePayslip)
		{
			_isOnlinePayslip = isOnlinePayslip;
		}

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
			var updateFilter = new StringBuilder();
			var attachmentOrderField = new StringBuilder();
			var instanceFilterText = new StringBuilder();

			// Set the filtering criteria based on the display zeroes option and the report type
			if (!GetShowZeroValuesFlag())
			{
				whereClause.Append(" AND (AmtDednCur+AmtDednHol)>0.005 ");
				// updateFilter starts with WHERE because it is the first condition in the count
				// query. whereClause begins with AND so it can extend an existing WHERE.
				updateFilter.Append(" WHERE (AmtDednCur+AmtDednHol)>0.005 ");
			}

			// See if needed to Limit the update to a range of employee references
			string filter = BuildUpdateFilter();
			if (filter != null && filter.Length > 0)
			{
				whereClause.AppendFormat(" AND {0} ", filter);
				if (updateFilter.Length > 0)
				{
					updateFilter.AppendFormat(" AND {0} ", filter);
				}
				else
				{
					updateFilter.AppendFormat(" WHERE {0} ", filter);
				}
			}

			// Find the number of attachments of the history record having most items
			sql.Remove(0, sql.Length);
			// The count honours the same zero-value and reference filters as the rows filled
			// later.
			sql.AppendFormat("SELECT COUNT(1) FROM sgtbl_attachmenthistory ed {0} GROUP BY ed.HistoryRef ORDER BY COUNT(1) DESC", updateFilter.ToString());
			int maxNoOfItems = CountRows(sql.ToString());
			if (maxNoOfItems < 0 || maxNoOfItems > noOfAttachments)
			{
				maxNoOfItems = noOfAttachments;
			}

			if (_context.ReportType == PayrollReportTypes.HistoricalPayslip)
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
			sql.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, HistoryRef TEXT, NumItems INTEGER", "{0}", tableName);
			for (var r = 1; r <= noOfAttachments; r++)
			{
				sql.AppendFormat(", Desc{0} TEXT, Total{0} DOUBLE, TotalTD{0} DOUBLE", r);
			}
			sql.AppendFormat(")");
			statements.Add(sql.ToString());

			// Create indexes
			sql.Remove(0, sql.Length);
			sql.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
			statements.Add(sql.ToString());

			sql.Remove(0, sql.Length);
			sql.AppendFormat("CREATE INDEX HistoryRefIndex ON {0}.{1} (HistoryRef)", "{0}", tableName);
			statements.Add(sql.ToString());

			// Insert all Employee references for users selections
			sql.Remove(0, sql.Length);
			string isSelForHistText = _isOnlinePayslip ? string.Empty : "AND SelForHistReport<>0";
			// NumItems counts only the attachments passing the filter. DISTINCT avoids one row per
			// attachment from the join.
			sql.AppendFormat("INSERT INTO {0}.{1} (HistoryRef, Reference, NumItems) SELECT DISTINCT up.HistoryRef, up.Reference, (SELECT Count(1) FROM sgtbl_attachmenthistory ed WHERE ed.HistoryRef=up.HistoryRef {3}) FROM sgtbl_updatestatus up, sgtbl_attachmenthistory ep WHERE ep.HistoryRef=up.HistoryRef {2} {3}", "{0}", tableName, isSelForHistText, whereClause.ToString());
			statements.Add(sql.ToString());

			// Update the selected attachments in the temp table based on relative position in style
			// Get the top 12 attachments that the are selected to be displayed on this report
			// Copy the external description and not the descriptions in the attachment file
			instanceFilterText.AppendFormat(" AND ep.Instance {0} IN (SELECT DISTINCT TOP {1} ep{2}.Instance FROM sgtbl_attachmenthistory ep{2} WHERE ep{2}.HistoryRef=pd.HistoryRef {3} ORDER BY ep{2}.Instance)", "{0}", "{1}", "{2}", whereClause.ToString());
			for (var n = 1; n <= maxNoOfItems; n++)
			{
				// Prepare fields names
				fieldNameBuilder.Remove(0, fieldNameBuilder.Length);
				fieldNameBuilder.AppendFormat("{0}{1}={2}", "{0}", n, "{1}");

				sql.Remove(0, sql.Length);
				sql.AppendFormat("UPDATE {0}.{1} pd, sgtbl_attachmenthistory ep SET ", "{0}", tableName);
				// Here only a null AltDescription falls back; an empty one is shown as empty.
				sql.AppendFormat(fieldNameBuilder.ToString(), "Desc", "IIF(ep.AltDescription IS NULL, ep.DefaultDescription, ep.AltDescription)");
				sql.Append(", ");
				sql.AppendFormat(fieldNameBuilder.ToString(), "Total", "AmtDednCur+AmtDednHol");
				sql.Append(", ");
				sql.AppendFormat(fieldNameBuilder.ToString(), "TotalTD", "TotalDeductedTD+AmtDednCur+AmtDednHol");
				sql.AppendFormat(" WHERE ep.HistoryRef=pd.HistoryRef {0}", whereClause.ToString());
				if (n > 1)
				{
					// Case where not the 1st item
					sql.AppendFormat(instanceFilterText.ToString(), "NOT", n-1, 1);
				}
				sql.AppendFormat(instanceFilterText.ToString(), "", n, 2);
				statements.Add(sql.ToString());
			}

			// Execute all statements
			ProcessStatements(statements);

			// let query work on temp table
			return true;
		}

		/// <summary>
		/// Returns an empty string when no Updates Reference criterion is set or its type is None,
		/// which leaves every reference included.
		/// </summary>
		private string BuildUpdateFilter()
		{
			StringBuilder result = new StringBuilder();

			if (_context.InitialCriteria != null)
			{
				foreach (ICriterion c in _context.InitialCriteria)
				{
					// Reference filter field
					if (c.Name.Contains("Updates") && c.Name.Contains("Reference"))
					{
						if ((c.Value as IBetweenCriterionValue<int>).Type != BetweenCriterionType.None)
						{
							int low = (c.Value as IBetweenCriterionValue<int>).LowValue;
							int high = (c.Value as IBetweenCriterionValue<int>).HighValue;
							result.AppendFormat(" Reference >= {0} AND Reference <= {1}", low, high);
						}
					}
				}
			}

			return result.ToString();
		}
	}
}
