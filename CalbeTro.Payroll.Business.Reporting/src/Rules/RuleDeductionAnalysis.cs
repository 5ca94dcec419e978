/*
 * Builds a per-employee deduction table with thirty numbered slots, each holding a description,
 * type, hours, rate, total, holiday amount and year-to-date total. CreateTemporaryTable queues
 * statements that recreate and index the table, add one row per current employee in the context
 * user's selection, and fill every slot with placeholder values. Then, slot by slot, it copies
 * figures for the deduction type whose CustomReportOrder equals the slot number. The year-to-date
 * figures come from records for the tax-year end that CalculationUtilities.GetEndOfTaxYear gives
 * for the process date. ProcessStatements runs the whole batch.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_DEDUCTIONANALYSIS view.  Build a temporary table holding the custom
    /// deductions of each current employee.
    /// </summary>
    internal class RuleDeductionAnalysis : RuleBase
    {
        /// <summary>
        /// This fixed count sets both how many column groups are created and how many slot updates
        /// are issued.
        /// </summary>
        private const int noOfDeductions = 30;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            var retVal = false;

            // The name is lowered before comparing. It matches the exact view name or anything
            // that starts with the tmp_ prefix.
            if (originalQueryTable.Name.ToLower() == "view_deductionanalysis" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_deductionanalysis"))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            var statements = new List<string>();
            var sb = new StringBuilder();
            var customColString = new StringBuilder();
            var date = new StringBuilder();

            // Builds an unpadded #year-month-day# literal of the tax-year end, which is compared
            // with edy.EndOfTaxYear further down.
            date.AppendFormat("#{0}-{1}-{2}#", CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Year, CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Month, CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate).Day);

            // How many custom deductions are there in use?
            sb.AppendFormat("SELECT COUNT(1) as ced FROM sgtbl_deductiontype dt WHERE dt.CustomReportOrder>0");
            var noOfCustomRows = CountRows(sb.ToString());
            // A negative count, or one above 30, is replaced by 30, so the value always ends up
            // between 0 and 30.
            if (noOfCustomRows < 0 || noOfCustomRows > noOfDeductions)
            {
                noOfCustomRows = noOfDeductions;
            }

            // Remove the existing temporary table.
            sb.Remove(0, sb.Length);
            sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sb.ToString());

            // Create a new table based on the view table definition.
            sb.Remove(0, sb.Length);
            // With 30 slots of seven columns each, the table has 2 + 210 = 212 columns.
            sb.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", "{0}", tableName);
            for (int noColumnsRows = 1; noColumnsRows <= noOfDeductions; noColumnsRows++)
            {
                sb.AppendFormat(", Desc{0} TEXT, Type{0} TEXT, Hours{0} DOUBLE, Rate{0} DOUBLE, Total{0} DOUBLE, Holiday{0} DOUBLE, TotalTD{0} DOUBLE", noColumnsRows);
            }
            sb.AppendFormat(")");
            statements.Add(sb.ToString());

            // Create an index on the reference column in the analysis table.
            sb.Remove(0, sb.Length);
            // The later slot updates join this table to the deduction tables on Reference.
            sb.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", "{0}", tableName);
            statements.Add(sb.ToString());

            // Insert the number of deduction (based on active deductions) for each employee.
            sb.Remove(0, sb.Length);
            // Adds one row per employee in this user's report selection whose WorkEndDate is null.
            // NumItems counts that employee's deductions whose InUse is nonzero.
            sb.AppendFormat("INSERT INTO {0}.{1} (Reference, NumItems) SELECT ee.Reference, (SELECT Count(1) FROM sgtbl_employeededuction ed WHERE ed.Reference=ee.Reference AND ed.InUse<>0) FROM sgtbl_eerepseln es LEFT JOIN sgtbl_employeepersonal ee ON ee.Reference=es.Reference WHERE ee.WorkEndDate is null AND es.UserID={2}", "{0}", tableName, _context.UserID);
            statements.Add(sb.ToString());

            // Set the default column values.
            for (int noColumnsRows = 1; noColumnsRows <= noOfDeductions; noColumnsRows++)
            {
                sb.Remove(0, sb.Length);
                // Type gets no default here, so it stays null until a deduction type fills the
                // slot. Slots with no matching type keep 'Unused' and zeros.
                sb.AppendFormat("UPDATE {0}.{1} pd SET Desc{2}='Unused', Hours{2}=0, Rate{2}=0, Total{2}=0, Holiday{2}=0, TotalTD{2}=0", "{0}", tableName, noColumnsRows);
                statements.Add(sb.ToString());
            }

            // Custom columns
            for (int noCustomRows = 1; noCustomRows <= noOfDeductions; noCustomRows++)
            {
                customColString.Remove(0, customColString.Length);
                // Builds a two-level template. For slot 3 it yields {0}3={1}, which the calls
                // below format into Hours3=HrsNoCur, Rate3=RateAmtCur and so on.
                customColString.AppendFormat("{0}{1}={2}", "{0}", noCustomRows, "{1}");

                sb.Remove(0, sb.Length);
                sb.AppendFormat("UPDATE {0}.{1} pd, sgtbl_employeededuction ed, sgtbl_deductiontype dt, sgtbl_employeedeductionytds edy SET ", "{0}", tableName);
                sb.AppendFormat(customColString.ToString(), "Hours", "HrsNoCur");
                sb.Append(", ");
                sb.AppendFormat(customColString.ToString(), "Rate", "RateAmtCur");
                sb.Append(", ");
                // Total combines the current and holiday amounts, while Holiday keeps the holiday
                // part alone.
                sb.AppendFormat(customColString.ToString(), "Total", "AmtCur+AmtHol");
                sb.Append(", ");
                sb.AppendFormat(customColString.ToString(), "Holiday", "AmtHol");
                sb.Append(", ");
                sb.AppendFormat(customColString.ToString(), "TotalTD", "ValueTD");
                // Updates only employees who have an in-use deduction of the type whose
                // CustomReportOrder is this slot and a year-to-date record for the computed
                // tax-year end.
                sb.AppendFormat(" WHERE ed.Reference=pd.Reference AND dt.DednReference=ed.DednReference AND edy.Reference=ed.Reference AND edy.DednReference=ed.DednReference AND ed.InUse<>0 AND edy.EndOfTaxYear={0} AND dt.CustomReportOrder={1}", date.ToString(), noCustomRows);
                statements.Add(sb.ToString());

                sb.Remove(0, sb.Length);
                // Writes the type's Status and Description into this slot for every row. The COUNT
                // subquery limits this to a table that has at least one row.
                sb.AppendFormat("UPDATE {0}.{1} pd, sgtbl_deductiontype dt SET Type{2}=Status, Desc{2}=Description WHERE dt.CustomReportOrder={2} AND (SELECT COUNT(1) FROM {0}.{1} pd1)>0", "{0}", tableName, noCustomRows);
                statements.Add(sb.ToString());
            }

            ProcessStatements(statements);

            return true;
        }
    }
}
