/*
 * Builds a per-employee temp table for the payment analysis view, with one column group per
 * payment slot, and returns true so the query reads that table instead. Each employee in the
 * user's selection whose WorkEndDate is null gets a row. Slot n is then filled from the payment
 * type whose CustomReportOrder is n, using this tax year's to-date values. All statements are
 * gathered in order and passed to ProcessStatements in one list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	internal class RulePaymentAnalysis : RuleBase
	{
		/// <summary>
		/// Fixed slot count: the table always has 30 groups of Desc, Type, Hours, Rate, Total,
		/// Holiday and TotalTD, whatever the number of payment types.
		/// </summary>
		private const int noOfPayments = 30;

		protected override bool IsTableRelevant(ITable originalQueryTable)
		{
			bool result = false;

			// Accepts the view itself or any name that starts with tmp_view_paymentanalysis,
			// compared in lower case.
			if (originalQueryTable.Name.ToLower() == "view_paymentanalysis" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_paymentanalysis"))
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

			// End of the tax year of the process date
			DateTime endOfTaxYear = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);

			// Hash-delimited date literal for the end of the tax year, used to select the
			// year-to-date rows.
			var endOfYear = String.Format("#{0}-{1}-{2}#", endOfTaxYear.Year, endOfTaxYear.Month, endOfTaxYear.Day);

			sql.Remove(0, sql.Length);
			sql.AppendFormat("SELECT COUNT(1) as ced FROM sgtbl_paymenttype pt WHERE pt.CustomReportOrder>0");
			int actualPaymentTypesCount = CountRows(sql.ToString());
			if ((actualPaymentTypesCount < 0) || (actualPaymentTypesCount > noOfPayments))
			{
				actualPaymentTypesCount = noOfPayments;
			}

			// Drop table
			sql.Remove(0, sql.Length);
			sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
			statements.Add(sql.ToString());

			// Create empty table
			sql.Remove(0, sql.Length);
			sql.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
			for (var r = 1; r <= noOfPayments; r++)
			{
				sql.AppendFormat(", Desc{0} TEXT, Type{0} TEXT, Hours{0} DOUBLE, Rate{0} DOUBLE, Total{0} DOUBLE, Holiday{0} DOUBLE, TotalTD{0} DOUBLE", r);
			}
			sql.AppendFormat(")");
			statements.Add(sql.ToString());

			// Create index
			sql.Remove(0, sql.Length);
			sql.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
			statements.Add(sql.ToString());

			// Insert all Employee references for users selection
			sql.Remove(0, sql.Length);
			// NumItems counts the employee's in-use payments; only rows whose WorkEndDate is null
			// are kept.
			sql.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ee.Reference, (SELECT Count(1) FROM sgtbl_employeepayment ep WHERE ep.Reference=ee.Reference AND ep.InUse<>0) FROM sgtbl_eerepseln es LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=es.Reference WHERE ee.WorkEndDate is null AND es.UserID={2}", "{0}", tableName, _context.UserID);
			statements.Add(sql.ToString());

			// Default all to 'Unused'
			for (var n = 1; n <= noOfPayments; n++)
			{
				sql.Remove(0, sql.Length);
				// Every slot starts as 'Unused' with zero amounts, so slots with no matching
				// payment type keep that text; Type is left null.
				sql.AppendFormat("UPDATE {0}.{1} pd SET Desc{2}='Unused', Hours{2}=0, Rate{2}=0, Total{2}=0, Holiday{2}=0, TotalTD{2}=0", "{0}", tableName, n);
				statements.Add(sql.ToString());
			}

				// Update totals
				for (var n = 1; n <= noOfPayments; n++)
				{
					// Prepare fields names
					fieldNameBuilder.Remove(0, fieldNameBuilder.Length);
					// Builds a reusable template such as "{0}3={1}" for n = 3. The calls below
					// turn it into "Hours3=HrsNoCur+HrsNoHol" and the other four assignments.
					fieldNameBuilder.AppendFormat("{0}{1}={2}", "{0}", n, "{1}");

					sql.Remove(0, sql.Length);
					sql.AppendFormat("UPDATE {0}.{1} pd, sgtbl_employeepayment ep, sgtbl_paymenttype pt, sgtbl_employeepaymentytds epy SET ", "{0}", tableName);
					sql.AppendFormat(fieldNameBuilder.ToString(), "Hours", "HrsNoCur+HrsNoHol");
					sql.Append(", ");
					sql.AppendFormat(fieldNameBuilder.ToString(), "Rate", "RateAmtCur");
					sql.Append(", ");
					sql.AppendFormat(fieldNameBuilder.ToString(), "Total", "AmtCur+AmtHol");
					sql.Append(", ");
					sql.AppendFormat(fieldNameBuilder.ToString(), "Holiday", "AmtHol");
					sql.Append(", ");
					sql.AppendFormat(fieldNameBuilder.ToString(), "TotalTD", "ValueTD");
					// Slot n is updated only from in-use payments that have a year-to-date row for
					// this tax year and a payment type with CustomReportOrder n.
					sql.AppendFormat(" WHERE ep.Reference=pd.Reference AND pt.PaymentReference=ep.PaymentReference AND epy.Reference=ep.Reference AND epy.PaymentReference=ep.PaymentReference AND ep.InUse<>0 AND epy.EndOfTaxYear={0} AND pt.CustomReportOrder={1}", endOfYear, n);
					statements.Add(sql.ToString());

					sql.Remove(0, sql.Length);
					// Labels slot n in every row from the payment type with that order. The
					// condition holds when the temp table has any row; when it has none, it holds
					// only for types with a negative PaymentReference.
					sql.AppendFormat("UPDATE {0}.{1} pd, sgtbl_paymenttype pt SET Type{2}=Status, Desc{2}=Description WHERE pt.CustomReportOrder={2} AND ((SELECT COUNT(1) FROM {0}.{1} pd1) > 0 OR pt.PaymentReference < 0)", "{0}", tableName, n);
					statements.Add(sql.ToString());

					sql.Remove(0, sql.Length);
					// Must run after the labels are set, because it matches the 'Cost of Net
					// Payments' text just written and renames it for pay-by-net employees.
					sql.AppendFormat("UPDATE {0}.{1} pd, sgtbl_EmployeeDetails ed SET Desc{2}='Gross Pay' WHERE ed.Reference=pd.Reference AND Desc{2}='Cost of Net Payments' AND ed.PayByNet<>0", "{0}", tableName, n);
					statements.Add(sql.ToString());
				}

			ProcessStatements(statements);

			// Let query work on temp table
			return true;
		}
	}
}
