/*
 * Flattens each deduction for employees with no work end date into one wide row of a rebuilt
 * temporary table. Each row holds Reference, NumItems and thirty numbered slots of description,
 * hours, rate, total and holiday amounts. CreateTemporaryTable first finds the largest
 * per-employee deduction count. It then drops, recreates and indexes the table and inserts one row
 * per selected employee, handing those statements to ProcessStatements. Finally it reads the
 * references back, queries each employee's deductions in Instance order, and passes one UPDATE per
 * deduction to ProcessStatements in a second call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Reporting.Services;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Fix bugs in the PaySlipDeductions table.
    /// </summary>
    ///
    internal class RulePayslipDeductionsCurrent : RuleBase
	{
		/// <summary>
		/// Fixes both the number of slot column groups in the table and the cap on deductions
		/// copied per employee.
		/// </summary>
		private const int noOfDeductions = 30; // Max number of instances of deductions that are supported.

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
			StringBuilder emptyFilterBuilder = new StringBuilder();
			StringBuilder nonEmptyFilterBuilder = new StringBuilder();

			StringBuilder orderBuilder = new StringBuilder();

			// Counts are grouped by employee and ordered descending, so the largest per-employee
			// count comes first; the value CountRows returns from it becomes the TOP limit of the
			// per-employee query.
			statementBuilder.AppendFormat("SELECT COUNT(1) FROM (sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeededuction ed ON ed.Reference=es.Reference) LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=ed.Reference WHERE ee.WorkEndDate is null AND es.UserID={0} GROUP BY ed.Reference ORDER BY COUNT(1) DESC", _context.UserID);
			int overallNoOfRows = CountRows(statementBuilder.ToString());
			statementBuilder.Remove(0, statementBuilder.Length);

			// Negative or oversized counts become 30, e.g. an employee with 42 deductions still
			// gives 30, matching the slots the table has.
			if (overallNoOfRows < 0 || overallNoOfRows > noOfDeductions)
			{
				overallNoOfRows = noOfDeductions;
			}

			if(!GetShowZeroValuesFlag())
			{
				emptyFilterBuilder.Append(" AND AmtTotal<>0 ");
			}

			if (_context.ReportType == PayrollReportTypes.Payslip)
			{
				orderBuilder.Append("Instance");
			}
			else
			{
				orderBuilder.Append("CustomReportOrder");
			}

			// Delete the table
			statementBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
			// Only the table name is filled in here; the literal {0} in front of it stays in the
			// statement text.
			sqlStatements.Add(statementBuilder.ToString());
			statementBuilder.Remove(0, statementBuilder.Length);

			// Recreate the table
			statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
			// Each pass adds five columns carrying the slot number, e.g. pass 3 adds Desc3,
			// Hours3, Rate3, Total3 and Holiday3.
			for (int i = 1; i <= noOfDeductions; ++i)
			{
				statementBuilder.AppendFormat(", Desc{0} TEXT, Hours{0} DOUBLE, Rate{0} DOUBLE, Total{0} DOUBLE, Holiday{0} DOUBLE", i);
			}
			statementBuilder.AppendFormat(")", new object[0]);
			sqlStatements.Add(statementBuilder.ToString());
			statementBuilder.Remove(0, statementBuilder.Length);

			statementBuilder.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
			sqlStatements.Add(statementBuilder.ToString());
			statementBuilder.Remove(0, statementBuilder.Length);

			statementBuilder.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ed.Reference, Count(1) FROM ((sgtbl_eeRepSeln es LEFT JOIN sgtbl_employeededuction ed ON ed.Reference=es.Reference) LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=ed.Reference) LEFT JOIN sgtbl_deductiontype dt ON dt.DednReference=ed.DednReference WHERE ee.WorkEndDate is null AND ed.InUse<>0 AND dt.SalarySacrifice=0 AND es.UserID={2} {3} GROUP BY ed.Reference", "{0}", tableName, _context.UserID, emptyFilterBuilder.ToString());
			sqlStatements.Add(statementBuilder.ToString());

			// This call has to come before the read below, which takes its reference list from the
			// rows the INSERT creates.
			ProcessStatements(sqlStatements);


			// A zero count skips all per-employee reads and updates, leaving rows with only
			// Reference and NumItems set.
			if (overallNoOfRows > 0)
			{
				using (IDbConnection connection = _schema.OpenConnection())
				{
					List<int> referenceNos = new List<int>();
					using (IDbCommand command = connection.CreateCommand())
					{
						command.CommandText = string.Format("SELECT Reference FROM {0}", tableName);
						using (IDataReader dataReader = command.ExecuteReader())
						{
							while (dataReader.Read())
							{
								referenceNos.Add(dataReader.GetInt32(0));
							}
						}
					}


					sqlStatements.Clear();

					if(!GetShowZeroValuesFlag())
					{
						nonEmptyFilterBuilder.Append(" AND AmtTotal<>0 ");
					}

					foreach (int referenceNo in referenceNos)
					{
						// Collect the amount of deductions and their details

						List<DeductionInfo> deductionInfos = new List<DeductionInfo>();
						using (IDbCommand command = connection.CreateCommand())
						{
							// Returns up to overallNoOfRows in-use, non-salary-sacrifice
							// deductions for one employee in Instance order, with current and
							// holiday amounts summed as AmtTotal.
							command.CommandText = string.Format("SELECT TOP {0} dt.Description, ed.HrsNoCur, ed.RateAmtCur, ed.AmtCur + ed.AmtHol as AmtTotal, ed.AmtHol  FROM sgtbl_employeededuction ed, sgtbl_deductiontype dt WHERE dt.DednReference = ed.DednReference AND ed.Reference = {1} AND ed.InUse<>0 " + nonEmptyFilterBuilder.ToString() + "AND dt.SalarySacrifice=0 ORDER BY ed.Instance", overallNoOfRows, referenceNo);
							using (IDataReader dataReader = command.ExecuteReader())
							{
								while (dataReader.Read())
								{
									DeductionInfo deductionInfo = new DeductionInfo();

									deductionInfo.description = dataReader.GetString(0);
									deductionInfo.hours = dataReader.GetDouble(1);
									deductionInfo.rate = dataReader.GetDouble(2);
									deductionInfo.total = dataReader.GetDouble(3);
									deductionInfo.holiday = dataReader.GetDouble(4);

									deductionInfos.Add(deductionInfo);
								}
							}
						}

						// List position picks the slot: with three deductions, Desc1 to Desc3 are
						// set and slots 4 to 30 stay unset.
						for (int i = 0; i < deductionInfos.Count; ++i)
						{
							StringBuilder updateStatement = new StringBuilder("UPDATE " + tableName + " pd SET ");
							// The description sits inside single quotes, so it goes through
							// DoubleQuotesInSQLString first.
							updateStatement.AppendFormat(" Desc{0}='{1}', Hours{0}={2}, Rate{0}={3}, Total{0}={4}, Holiday{0}={5} ", i + 1, DoubleQuotesInSQLString(deductionInfos[i].description), deductionInfos[i].hours, deductionInfos[i].rate, deductionInfos[i].total, deductionInfos[i].holiday);
							updateStatement.AppendFormat(" WHERE pd.Reference = {0}", referenceNo);

							sqlStatements.Add(updateStatement.ToString());
						}
					}

					ProcessStatements(sqlStatements);
				}
			}

			return true;
		}

		/// <summary>
		/// Holds one fetched row until its UPDATE is built; total already includes the holiday
		/// amount.
		/// </summary>
		struct DeductionInfo
		{
			public string description;

			public double hours;

			public double rate;

			public double total;

			public double holiday;
		}
	}
}
