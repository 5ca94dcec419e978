/*
 * Flattens deduction history into one row per update and history record in a rebuilt temporary
 * table, with thirty numbered slots of description, hours, rate, total and holiday amounts.
 * CreateTemporaryTable builds one filter in an AND form and a WHERE form: salary sacrifice is
 * excluded, zero totals are dropped unless requested, and an optional Reference range is applied.
 * It counts the largest number of matching rows for any HistoryRef, then queues drop, create,
 * index and insert statements plus one UPDATE per slot, and hands them all to ProcessStatements in
 * one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	/// <summary>
	/// Fix the historic Pay Slip Deductions table
	/// </summary>
	internal class RulePayslipDeductionsHistorical : RuleBase
	{
		const int noOfDeductions = 30; // Max number of instances of deductions that are supported

		/// <summary>
		/// When true, the insert takes every update record instead of only those with
		/// SelForHistReport set.
		/// </summary>
		bool _isOnlinePayslip;

		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public RulePayslipDeductionsHistorical(bool isOnlinePayslip)
		{
			_isOnlinePayslip = isOnlinePayslip;
		}

		protected override bool IsTableRelevant(ITable originalQueryTable)
		{
            bool isTableRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_payslipdeductions" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_payslipdeductions"))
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
			StringBuilder orderBuilder = new StringBuilder();

			// filterBuilder follows existing conditions and opens with AND; emptyFilterBuilder
			// stands alone after the table name and opens with WHERE; both get the same
			// conditions.
			if(!GetShowZeroValuesFlag())
			{
				filterBuilder.Append(" AND AmtTotal<>0 ");
				emptyFilterBuilder.Append(" WHERE AmtTotal<>0 ");
			}

			// Only bring in non-salary sacrifices.
			filterBuilder.Append(" AND SalarySacrifice=0 ");
			if (emptyFilterBuilder.Length > 0)
			{
				emptyFilterBuilder.Append(" AND SalarySacrifice=0 ");
			}
			else
			{
				emptyFilterBuilder.Append(" WHERE SalarySacrifice=0 ");
			}

			string updateFilter = BuildUpdateFilter();

			if (updateFilter != null && updateFilter.Length > 0)
			{
				filterBuilder.AppendFormat(" AND {0} ", updateFilter);
				if(emptyFilterBuilder.Length > 0)
				{
					emptyFilterBuilder.AppendFormat(" AND {0} ", updateFilter);
				}
				else
				{
					emptyFilterBuilder.AppendFormat(" WHERE {0} ", updateFilter);
				}
			}

			statementBuilder.Remove(0, statementBuilder.Length);
			// Counts filtered deduction history rows per HistoryRef in descending order, so the
			// largest count comes first and decides how many slot UPDATE statements are generated.
			statementBuilder.AppendFormat("SELECT COUNT(1) as ced FROM sgtbl_deductionhistory ed {0} GROUP BY ed.HistoryRef ORDER BY COUNT(1) DESC", emptyFilterBuilder.ToString());
			int overallNoOfRows = CountRows(statementBuilder.ToString());

			// A negative count or one above 30 becomes 30, so with 45 rows on one record only
			// slots 1 to 30 get an UPDATE.
			if (overallNoOfRows < 0 || overallNoOfRows > noOfDeductions)
			{
				overallNoOfRows = noOfDeductions;
			}

			if (_context.ReportType == PayrollReportTypes.HistoricalPayslip)
			{
				orderBuilder.Append("Instance");
			}
			else
			{
				orderBuilder.Append("CustomReportOrder");
			}

			// Delete the table
			statementBuilder.Remove(0, statementBuilder.Length);
			// Only the table name is filled in; the literal {0} before it stays in the statement
			// text.
			statementBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
			sqlStatements.Add(statementBuilder.ToString());

			// Recreate the table
			statementBuilder.Remove(0, statementBuilder.Length);
			statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, HistoryRef TEXT, NumItems INTEGER", "{0}", tableName);
			for (int i = 1; i <= noOfDeductions; ++i)
			{
				statementBuilder.AppendFormat(", Desc{0} TEXT, Hours{1} DOUBLE, Rate{2} DOUBLE, Total{3} DOUBLE, Holiday{4} DOUBLE", new object[] { i, i, i, i, i });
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
			// Inserts each distinct HistoryRef and Reference pair having at least one matching
			// deduction row, with NumItems counted by a subquery using the same filter;
			// selForHistReport narrows the update records unless the payslip is online.
			statementBuilder.AppendFormat("INSERT INTO {0}.{1} (HistoryRef, Reference, NumItems) SELECT DISTINCT up.HistoryRef, up.Reference, (SELECT Count(1) FROM sgtbl_deductionhistory ed WHERE ed.HistoryRef=up.HistoryRef {3}) FROM sgtbl_updatestatus up, sgtbl_deductionhistory ep WHERE ep.HistoryRef=up.HistoryRef {2} {3}", "{0}", tableName, selForHistReport, filterBuilder.ToString());
			sqlStatements.Add(statementBuilder.ToString());


			// Placeholders {0} to {2} take NOT or nothing, a TOP count and an alias suffix; {3}
			// takes the filter once, on the next line, and the rest are filled per slot in the
			// loop.
			string selectedInstancesFilter = " AND ep.DeductionReference {0} IN (SELECT TOP {1} ep{2}.DeductionReference FROM sgtbl_deductionhistory ep{2} WHERE ep{2}.HistoryRef=pd.HistoryRef {3} ORDER BY ep{2}.Instance)";


			string deductionUpdate = string.Format(selectedInstancesFilter, new object[] { "{0}", "{1}", "{2}", filterBuilder.ToString() });

			for (int i = 1; i <= overallNoOfRows; ++i)
			{
				instanceBuilder.Remove(0, instanceBuilder.Length);
				// Produces a template such as {0}3={1}, which the next lines fill with column
				// pairs, e.g. Desc3=Description.
				instanceBuilder.AppendFormat("{0}{1}={2}", "{0}", i, "{1}");

				statementBuilder.Remove(0, statementBuilder.Length);
				statementBuilder.AppendFormat("UPDATE {0}.{1} pd, sgtbl_deductionhistory ep SET ", "{0}", tableName);
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Desc", "Description");
				statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Hours", "HrsNoCur");
				statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Rate", "RateAmtCur");
				statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Total", "AmtCur+AmtHol");
				statementBuilder.Append(", ");
                statementBuilder.AppendFormat(instanceBuilder.ToString(), "Holiday", "AmtHol");

				statementBuilder.AppendFormat(" WHERE ep.HistoryRef=pd.HistoryRef {0}", filterBuilder.ToString());

				// The first i-1 deductions by Instance are excluded and the first i kept, which
				// leaves the i-th; for i=3 the deduction is in TOP 3 but not in TOP 2. Suffixes 1
				// and 2 give the two subqueries separate aliases.
				if (i > 1)
				{	// Don't include previous instances of deductions.
					statementBuilder.AppendFormat(deductionUpdate, "NOT", i - 1, 1);
				}

				// Select instances above the current one.
				statementBuilder.AppendFormat(deductionUpdate, "", i, 2);

				sqlStatements.Add(statementBuilder.ToString());
			}

			ProcessStatements(sqlStatements);

			return true;
		}

		/// <summary>
		/// Adds a Reference range for each criterion whose name contains both Updates and Reference
		/// and whose between type is not None, e.g. low 5 and high 9 give Reference &gt;= 5 AND
		/// Reference &lt;= 9; with no criteria it returns an empty string.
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
