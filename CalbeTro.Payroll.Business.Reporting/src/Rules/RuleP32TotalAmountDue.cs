/*
 * Recomputes the monthly amounts due to HMRC for the tax year of the process date and writes them
 * into the month columns of sgtbl_statutoryFunding, using a scratch table whose name the caller
 * supplies. CreateTemporaryTable chooses one of two paths by process date. From the apprenticeship
 * levy start date, each tax month 1 to 12 is rebuilt on its own, unless the year's ManualEditFlag
 * blocks it. Before that date, one total over the tax-month range chosen in the criteria is stored
 * in the column of the range's last month. Both paths build SQL text with a literal {0} kept
 * before each table's dot and pass the lists to ProcessStatements.
 */
using System;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;
using System.Linq;
using System.Collections.Generic;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	internal class RuleP32TotalAmountDue : RuleBase
	{
		/// <summary>
		/// Accepts every table, so this rule runs whatever view the query reads.
		/// </summary>
		protected override bool IsTableRelevant(ITable originalQueryTable)
		{
			return true;
		}

		protected override bool CreateTemporaryTable(string tableName)
		{
			if (_context.ProcessDate >= CalculationUtilities.GetStartDateForApprenticeshipLevyLegislation())
			{
				recalculateAllTaxMonths(tableName);
			}
			else
			{
				recalculatePerSuppliedRange(tableName);
			}

			// Returns false, unlike the rules below that return true after filling their temp
			// table; the scratch table created here is dropped again before this returns.
			return false;
		}

		private void recalculatePerSuppliedRange(string tableName)
		{
			var statements = new List<string>();
			var sql = new StringBuilder();
			var atFrom = new StringBuilder();
			var atTo = new StringBuilder();
			var atEOY = new StringBuilder();

			// Dates range for selecting the Tax Months
			var startDate = CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate);
			var endDate = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);

			// Without a "Tax Month" criterion holding a value, the whole year, months 1 to 12, is
			// used.
			int atFromNo = 1;                   // default at from
			int atToNo = 12;                    // default at to

			// Try to get the selected from and to tax months
			if (_context.InitialCriteria != null)
			{
				foreach (ICriterion c in _context.InitialCriteria)
				{
					// Matching is on the criterion's ToString text, ignoring case; if several
					// match, the last non-null one wins.
					if (String.Compare(c.ToString(), "Tax Month", StringComparison.OrdinalIgnoreCase) == 0)
					{
						if (c.State != CriterionState.Null)
						{
							atFromNo = (c.Value as IBetweenCriterionValue<int>).LowValue;
							atToNo = (c.Value as IBetweenCriterionValue<int>).HighValue;
						}
					}
				}
			}

			// This From Date translates to start date + to tax month value
			if (atFromNo >= 10)
			{
				// Tax month 1 maps to calendar month 4 of the start year. For atFromNo 10 the
				// month is 10 - 9 = 1 in the end year, and for 3 it is 3 + 3 = 6 in the start
				// year, always on the start date's day.
				atFrom.AppendFormat("#{0}-{1}-{2}#", endDate.Year, atFromNo - 9, startDate.Day);
			}
			else
			{
				atFrom.AppendFormat("#{0}-{1}-{2}#", startDate.Year, atFromNo + 3, startDate.Day);
			}

			// This To Date translates to start date + to tax month value
			if (atToNo >= 9)
			{
				// The upper bound maps one calendar month further on than the lower bound. atToNo
				// 12 gives 12 - 8 = 4 in the end year, 9 gives 1 in the end year, and 1 gives 1 +
				// 4 = 5 in the start year, always on the end date's day.
				atTo.AppendFormat("#{0}-{1}-{2}#", endDate.Year, atToNo - 8, endDate.Day);
			}
			else
			{
				atTo.AppendFormat("#{0}-{1}-{2}#", startDate.Year, atToNo + 4, endDate.Day);
			}

			// This End of Year is the selected process date
			atEOY.AppendFormat("#{0}-{1}-{2}#", endDate.Year, endDate.Month, endDate.Day);

			// Drop table
			sql.Remove(0, sql.Length);
			// Dropped first so the SELECT ... INTO below can create the table afresh.
			sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
			statements.Add(sql.ToString());

			// Calc and insert payment values
			sql.Remove(0, sql.Length);
			// Produces one row of sums over pay history dated from atFrom to atTo. The 0.001
			// literals create the SSPRecovd, AmountDue and TotalNetNIC columns for later UPDATEs
			// to overwrite. The ad hoc report row used is this user's row whose Value1 equals
			// atToNo and whose Date1 is the year end; its Value2 supplies the employment
			// allowance.
			sql.AppendFormat("SELECT sum(TaxPaid) + sum(SLRPaymentCur) + sum(SLRPaymentHol) + sum(PGLRPaymentCur) + sum(PGLRPaymentHol) As TaxDue, sum(EmployeeNIC) - sum(EmployeeRebate) As GrossEmployeeNIC, sum(EmployerNIC) - sum(EmployerRebate) As GrossEmployerNIC, sum(SMPRecovd) + sum(SAPRecovd) + sum(SPPRecovd) + sum(ShPPRecovd) + sum(SPBPRecovd) + sum(SNCPRecovd) + sum(SMPNICComp) + sum(SAPNICComp) + sum(SPPNICComp) + sum(ShPPNICComp) + sum(SPBPNICComp) + sum(SNCPNICComp) AS SxPRecovd, sum(SSPPaid) As TotalSSPPaid, max(SSPPercThresh) As SSPThreshold, max(ar.Value2) As EmploymentAllowance, 0.001 As SSPRecovd, 0.001 As AmountDue, 0.001 As TotalNetNIC INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_LegislationDetails l, sgtbl_AdHocReport ar WHERE up.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} AND l.EndOfTaxYear={4} AND ar.Value1 = {5} AND ar.Date1={4} AND ar.UserID={6};", "{0}", tableName, atFrom.ToString(), atTo.ToString(), atEOY.ToString(), atToNo, _context.UserID);
			statements.Add(sql.ToString());
			sql.Remove(0, sql.Length);
			// TotalNetNIC is the combined NIC less the allowance when that is positive. Otherwise
			// it is zero if the NIC is positive, or the NIC itself if that is zero or below: NIC
			// 500 with allowance 300 gives 200, NIC 200 gives 0, and NIC -50 gives -50.
			sql.AppendFormat("UPDATE {0}.{1} SET AmountDue=TaxDue + GrossEmployeeNIC + GrossEmployerNIC, TotalNetNIC=IIF((GrossEmployeeNIC + GrossEmployerNIC - EmploymentAllowance) > 0, (GrossEmployeeNIC + GrossEmployerNIC - EmploymentAllowance), IIF(GrossEmployeeNIC + GrossEmployerNIC > 0, 0.0, GrossEmployeeNIC + GrossEmployerNIC));", "{0}", tableName);                                 
			statements.Add(sql.ToString());
			sql.Remove(0, sql.Length);

			// On or after the employment allowance start date, no SSP recovery is taken.
			if (_context.ProcessDate >= CalculationUtilities.GetStartDateForEmploymentAllowanceLegislation())
			{
				sql.AppendFormat("UPDATE {0}.{1} SET SSPRecovd=0.0;", "{0}", tableName);
			}
			else
			{
				// Recovery is the SSP paid above FIX(TotalNetNIC × threshold) / 100, floored at
				// zero, and only when net NIC is positive. For example, net NIC 1000, threshold 13
				// and SSP 200 give 200 - 130 = 70.
				sql.AppendFormat("UPDATE {0}.{1} SET SSPRecovd=IIF(TotalNetNIC >0, IIF(TotalSSPPaid-(FIX(TotalNetNIC*SSPThreshold)/100.0)>0, TotalSSPPaid-(FIX(TotalNetNIC*SSPThreshold)/100.0), 0.0), 0.0);", "{0}", tableName);                                
			}
			
			statements.Add(sql.ToString());
			sql.Remove(0, sql.Length);
			// Must follow the SSPRecovd update, because it subtracts that value together with the
			// statutory recoveries.
			sql.AppendFormat("UPDATE {0}.{1} SET TotalNetNIC=TotalNetNIC-SSPRecovd-SxPRecovd;", "{0}", tableName);
			statements.Add(sql.ToString());

			// Clears the four month columns for every month in the range. Only month atToNo is
			// refilled below, so the earlier months in the range read zero.
			for (var taxmonth = atFromNo; taxmonth <= atToNo; taxmonth++)
			{
				sql.Remove(0, sql.Length);
				sql.AppendFormat("UPDATE {0}.sgtbl_statutoryFunding sf SET TaxNICPaidM{1}=0, EmployerNICM{1}=0, AmountDueM{1}=0, EmploymentAllowanceM{1}=0 WHERE sf.EndOfTaxYear={2}", "{0}", taxmonth, atEOY.ToString());
				statements.Add(sql.ToString());
			}

			// Insert into HMRC Payments
			sql.Remove(0, sql.Length);
			// Copies the single row into month atToNo, turning null sums into zero; TaxNICPaid is
			// tax due plus net NIC.
			sql.AppendFormat("UPDATE {0}.sgtbl_statutoryFunding sf, {0}.{1} SET AmountDueM{2} = IIF(IsNull(AmountDue), 0.0, AmountDue), EmployerNICM{2}=IIF(IsNull(GrossEmployerNIC), 0.0, GrossEmployerNIC), EmploymentAllowanceM{2}=IIF(IsNull(EmploymentAllowance), 0.0, EmploymentAllowance), TaxNICPaidM{2} = (IIF(IsNull(TaxDue), 0, TaxDue) + IIF(IsNull(TotalNetNIC), 0, TotalNetNIC)) WHERE sf.EndOfTaxYear={3};", "{0}", tableName, atToNo, atEOY.ToString());
			statements.Add(sql.ToString());

			// Drop the this table
			sql.Remove(0, sql.Length);
			sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
			statements.Add(sql.ToString());

			ProcessStatements(statements);
		}

		/// <summary>
		/// Rebuilds each tax month separately, so each month column holds that month's own figures
		/// rather than a range total.
		/// </summary>
		private void recalculateAllTaxMonths(string tableName)
		{
			// Dates range for selecting the Tax Months
			var startDate = CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate);
			var endDate = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);

			// This End of Year is the selected process date
			string atEOY = String.Format("#{0}-{1}-{2}#", endDate.Year, endDate.Month, endDate.Day);
			//if we are locked out then do not insert anything
			if (!AllowedToUpdateHrmcPaymentsTab(atEOY))
			{
				// A set ManualEditFlag, or a failed check, leaves the stored figures for the year
				// untouched, and no scratch table is made.
				return;
			}
			//tax month number based on HMRC
			for (var taxmonth = 1; taxmonth <= 12; taxmonth++)
			{
				// Dropped at the start of each iteration so that month's SELECT ... INTO can
				// recreate it.
				Drop(tableName);  //drop table if it exists
				var statements = new List<string>();
				var sql = new StringBuilder();

				var atToNo = taxmonth;                   // default at to

				sql.Remove(0, sql.Length);
				// Holds the tax month's start date despite its name; both month bounds are taken
				// relative to the year's end date.
				DateTime endOfTaxMonth = CalculationUtilities.GetStartOfTaxMonth(taxmonth, endDate);
				var atFrom = String.Format("#{0}-{1}-{2}#", endOfTaxMonth.Year, endOfTaxMonth.Month, endOfTaxMonth.Day);

				sql.Remove(0, sql.Length);
				DateTime endOfTaxMonthTo = CalculationUtilities.GetEndOfTaxMonth(taxmonth, endDate);
				var atTo = String.Format("#{0}-{1}-{2}#", endOfTaxMonthTo.Year, endOfTaxMonthTo.Month, endOfTaxMonthTo.Day);


				// Calc and insert payment values
				sql.Remove(0, sql.Length);
				// Adds two sums to those of the range path: the levy from ad hoc Value3 and Class
				// 1A contributions. ar.Value1 = atToNo picks the ad hoc row for this month.
				sql.AppendFormat("SELECT sum(TaxPaid) + sum(SLRPaymentCur) + sum(SLRPaymentHol) + sum(PGLRPaymentCur) + sum(PGLRPaymentHol) As TaxDue, sum(EmployeeNIC) - sum(EmployeeRebate) As GrossEmployeeNIC, sum(EmployerNIC) - sum(EmployerRebate) As GrossEmployerNIC, sum(SMPRecovd) + sum(SAPRecovd) + sum(SPPRecovd) + sum(ShPPRecovd) + sum(SPBPRecovd) + sum(SNCPRecovd) + sum(SMPNICComp) + sum(SAPNICComp) + sum(SPPNICComp) + sum(ShPPNICComp) + sum(SPBPNICComp) + sum(SNCPNICComp) AS SxPRecovd, sum(SSPPaid) As TotalSSPPaid, max(SSPPercThresh) As SSPThreshold, max(ar.Value2) As EmploymentAllowance, max(ar.Value3) As ApprenticeshipLevy, 0.001 As SSPRecovd, 0.001 As AmountDue, 0.001 As TotalNetNIC, sum(EmployersClass1A) As Class1A INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_LegislationDetails l, sgtbl_AdHocReport ar WHERE up.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} AND l.EndOfTaxYear={4} AND ar.Value1 = {5} AND ar.Date1={4} AND ar.UserID={6};", "{0}", tableName, atFrom.ToString(), atTo.ToString(), atEOY.ToString(), atToNo, _context.UserID);
				statements.Add(sql.ToString());
				sql.Remove(0, sql.Length);
				sql.AppendFormat("UPDATE {0}.{1} SET AmountDue=TaxDue + GrossEmployeeNIC + GrossEmployerNIC,TotalNetNIC=IIF((GrossEmployeeNIC + GrossEmployerNIC - EmploymentAllowance) > 0, (GrossEmployeeNIC + GrossEmployerNIC - EmploymentAllowance), IIF(GrossEmployeeNIC + GrossEmployerNIC > 0, 0.0, GrossEmployeeNIC + GrossEmployerNIC));", "{0}", tableName);
				statements.Add(sql.ToString());
				sql.Remove(0, sql.Length);

				// Applies the same SSP recovery rule as the range path; the choice depends only on
				// the process date, not on the month.
				if (_context.ProcessDate >= CalculationUtilities.GetStartDateForEmploymentAllowanceLegislation())
				{
					sql.AppendFormat("UPDATE {0}.{1} SET SSPRecovd=0.0;", "{0}", tableName);
				}
				else
				{
					sql.AppendFormat("UPDATE {0}.{1} SET SSPRecovd=IIF(TotalNetNIC >0, IIF(TotalSSPPaid-(FIX(TotalNetNIC*SSPThreshold)/100.0)>0, TotalSSPPaid-(FIX(TotalNetNIC*SSPThreshold)/100.0), 0.0), 0.0);", "{0}", tableName);
				}

				statements.Add(sql.ToString());
				sql.Remove(0, sql.Length);
				sql.AppendFormat("UPDATE {0}.{1} SET TotalNetNIC=TotalNetNIC-SSPRecovd-SxPRecovd;", "{0}", tableName);
				statements.Add(sql.ToString());

				// Insert into HMRC Payments
				sql.Remove(0, sql.Length);
				// Class 1A is added to AmountDue, and both the levy and Class 1A are added to
				// TaxNICPaid, besides being stored in their own month columns.
				sql.AppendFormat("UPDATE {0}.sgtbl_statutoryFunding sf, {0}.{1} SET AmountDueM{2} = IIF(IsNull(AmountDue), 0.0, AmountDue) + IIF(IsNull(Class1A), 0.0, Class1A), EmployerNICM{2}=IIF(IsNull(GrossEmployerNIC), 0.0, GrossEmployerNIC), EmploymentAllowanceM{2}=IIF(IsNull(EmploymentAllowance), 0.0, EmploymentAllowance), ApprenticeshipLevyM{2}=IIF(IsNull(ApprenticeshipLevy), 0.0, ApprenticeshipLevy), Class1AM{2} = IIF(IsNull(Class1A), 0, Class1A), TaxNICPaidM{2} = (IIF(IsNull(TaxDue), 0, TaxDue) + IIF(IsNull(TotalNetNIC), 0, TotalNetNIC)) + IIF(IsNull(ApprenticeshipLevy), 0.0, ApprenticeshipLevy) + IIF(IsNull(Class1A), 0.0, Class1A) WHERE sf.EndOfTaxYear={3};", "{0}", tableName, taxmonth, atEOY.ToString());
				statements.Add(sql.ToString());

				ProcessStatements(statements);
			}
			//drop it finally
			Drop(tableName);
		}

		/// <summary>
		/// Returns true when the year has no row or its ManualEditFlag is false. A true flag, a
		/// DBNull flag (which makes Convert.ToBoolean throw) or any query error gives false.
		/// </summary>
		private bool AllowedToUpdateHrmcPaymentsTab(string endOfYearParam)
		{
			bool result = true;

			using (var conn = _schema.OpenConnection())
			using (var cmd = conn.CreateCommand())
			{
				try
				{
					cmd.CommandText = string.Format("SELECT ManualEditFlag FROM sgtbl_StatutoryFunding WHERE EndOfTaxYear = {0};", endOfYearParam);
					var rdr = cmd.ExecuteReader();
					// Only the first row read is considered.
					if (rdr.Read())
					{
						result = !Convert.ToBoolean(rdr.GetValue(0));
					}
					rdr.Close();
				}
				catch (Exception)
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Sends the DROP as a list of its own, so it can run outside the per-month statement
		/// lists.
		/// </summary>
		private void Drop(string table)
		{
            //drop table if it exists
            List<string> l = new List<string>();
            l.Add(String.Format("DROP TABLE {0}.{1}", "{0}", table));
            ProcessStatements(l);
		}
	}
}
