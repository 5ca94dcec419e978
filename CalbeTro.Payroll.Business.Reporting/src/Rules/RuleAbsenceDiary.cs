/*
 * Builds a per-employee absence diary table entirely in SQL: each row is one employee in one
 * report month and holds 31 single-character day cells. CreateTemporaryTable first reads the
 * report criteria into fields (employee reference range, diary type, date range). It then queues
 * statements that recreate the table, insert one row per employee per month index, and set every
 * day to '.'. Further statements stamp month labels, blank days past each month's end, mark
 * national holidays, and overlay absence characters for full, AM and PM days. Each statement
 * relies on rows or values written by earlier ones, so the order of the list matters. The private
 * helpers derive calendar month, year and length from _startDate plus a zero-based month index.
 */
namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    using Sage.Query.Engine.Model;
    using Sage.Reporting.Model;

    #region Documentation
    /// <summary>
    /// Class RuleAbsenceDiary. Builds a complete array of diary months (with date labels) and days for
    /// each employee that is being processed. The intention is that the major part of the processing will
    /// take place in SQL, without the overhead of the .Net Collections objects.
    ///
    /// First builds the employee/month index table. A separate row for each month that is being processed
    /// will be populated, with the month number and year number set. Then goes through creating an entry
    /// for each day in the month.
    /// </summary>
    #endregion
    internal class RuleAbsenceDiary : RuleBase
    {
        /// <summary>
        /// Matches case-insensitively on the exact name view_absencediary or any name beginning
        /// with tmp_view_absencediary.
        /// </summary>
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_absencediary" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_absencediary"))
            {
                bRelevant = true;
            }
            return bRelevant;
        }  
      
        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder stmt = new StringBuilder();

            // Prepare the filter used for selecting only matching employees, and the selection by diary type
            string strAbsenceListFilter = ") ";
            // Empty when no reference criterion is set; in that case the employee inserts below
            // get no WHERE clause.
            string strEmployeeFilter = BuildEmployeeFilter();
            // GetDiaryType and GetDateRange must run before any statement is built, because the
            // loops and branches below read _diaryType, _startDate and _noOfMonthsInReport.
            // Without matching criteria those fields keep their initial values.
            GetDiaryType();

            GetDateRange();

            stmt.Remove(0, stmt.Length);
            // Removes any earlier copy so the CREATE below always starts from an empty table with
            // the current column layout.
            stmt.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Create the temporary absence diary table
            stmt.Remove(0, stmt.Length);
            // Every row gets 31 day columns whatever its month; the columns past a short month's
            // last day are blanked further down.
            stmt.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, MonthIndex SMALLINT, MonthNumber INTEGER, YearNumber INTEGER, Month TEXT",
                PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
            {
                stmt.AppendFormat(", Day{0} VARCHAR(1)", i);
            }
            stmt.Append(")");
            sqlStatements.Add(stmt.ToString());

            // Create the employee / month index table
            for (int iMonthIndex = 0; iMonthIndex < _noOfMonthsInReport; iMonthIndex++)
            {
                stmt.Remove(0, stmt.Length);
                // One INSERT per month index, each copying every distinct employee reference with
                // that index. So E employees over N months give E×N rows; for example 2 employees
                // over 3 months give 6 rows with MonthIndex 0, 1 and 2.
                stmt.AppendFormat("INSERT INTO {0}.{1} (Reference, MonthIndex) SELECT DISTINCTROW Reference, {2} FROM sgtbl_EmployeeDetails",
                    PLACEHOLDER_SQL_CLAUSE, tableName, iMonthIndex);

                if ((strEmployeeFilter != null) && (strEmployeeFilter.Length > 0))
                {
                    stmt.AppendFormat(" WHERE {0}", strEmployeeFilter);
                }

                sqlStatements.Add(stmt.ToString());
            }

            // Create the day entries for each employee and month, setting the default '.' status to each day
            stmt.Remove(0, stmt.Length);
            // Has no WHERE, so every day cell of every row becomes '.'. The holiday and absence
            // updates only overwrite cells that are '.' or 'N', so this default must be in place
            // before them.
            stmt.AppendFormat("UPDATE {0}.{1} SET ", PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
            {
                 if (i > 1)
                    stmt.Append(", ");

                 stmt.AppendFormat("Day{0}='.'", i);
            }
            sqlStatements.Add(stmt.ToString());

            // Create the month labels and day exclusions to ensure that we do not overrun the month length
            for (int iMonthIndex = 0; iMonthIndex < _noOfMonthsInReport; iMonthIndex++)
            {
                stmt.Remove(0, stmt.Length);
                // All employees share the same month, so a single UPDATE per month index sets the
                // label, number and year for every row with that index.
                stmt.AppendFormat("UPDATE {0}.{1} SET Month='{2}', MonthNumber={3}, YearNumber={4} WHERE MonthIndex={5}", PLACEHOLDER_SQL_CLAUSE, tableName, GetMonthLabel(iMonthIndex, _startDate), GetMonthNumber(iMonthIndex, _startDate), GetYearNumber(iMonthIndex, _startDate), iMonthIndex);
                sqlStatements.Add(stmt.ToString());

                // Only months shorter than 31 days need this step. For a 28-day February, the loop
                // writes Day31='', Day30='', Day29='' so those cells are neither '.' nor 'N' and
                // the absence updates skip them.
                if (GetDaysInMonth(iMonthIndex, _startDate) < RuleAbsenceDiary.DaysInMonth)
                {
                    stmt.Remove(0, stmt.Length);
                    stmt.AppendFormat("UPDATE {0}.{1} SET ", PLACEHOLDER_SQL_CLAUSE, tableName);
                    // Counts down from 31, so the first term written (Day31) is the one that gets
                    // no leading comma.
                    for (int i = RuleAbsenceDiary.DaysInMonth; i > GetDaysInMonth(iMonthIndex, _startDate); i--)
                    {
                        if (i < RuleAbsenceDiary.DaysInMonth)
                            stmt.Append(", ");

                        stmt.AppendFormat("Day{0}=''", i);
                    }
                    stmt.AppendFormat(" WHERE MonthIndex={0}", iMonthIndex);
                    sqlStatements.Add(stmt.ToString());
                }
            }

            // Explicitly add in the bank holidays - these are special because in rules we can join by day, month and year.
            if (_diaryType == DiaryTypes.Full)
            {
                for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
                {
                    stmt.Remove(0, stmt.Length);
                    // One UPDATE per day column joins the holiday view on month and year and sets
                    // that day to 'N' where HolidayDay equals the column number. This runs only
                    // for the full diary, and after the default fill so it replaces the '.' marks.
                    stmt.AppendFormat(@"UPDATE {0}.{1} a, view_nationalholidaysinner v SET Day{2}='N' WHERE HolidayMonth=MonthNumber AND HolidayYear=YearNumber AND HolidayDay={2}",
                        PLACEHOLDER_SQL_CLAUSE, tableName, i);
                    sqlStatements.Add(stmt.ToString());
                }
            }

            // Explicitly cater for each diary type
            if (_diaryType == DiaryTypes.Holiday)
            {
                // Each type filter opens with AND and ends with the ')' that closes the date-range
                // group left open in the absence updates below. The full diary keeps the plain ')
                // ', so every diary character is allowed.
                strAbsenceListFilter = "AND (DiaryChar = 'B' OR DiaryChar = 'H')) ";
            }

            if (_diaryType == DiaryTypes.SSP)
            {
                strAbsenceListFilter = "AND (DiaryChar = 'A' OR DiaryChar = 'P' OR DiaryChar = 'p' OR DiaryChar = 'X' OR DiaryChar = 'x' OR DiaryChar = '-' OR DiaryChar = '=' OR DiaryChar = 'W')) ";
            }

            if (_diaryType == DiaryTypes.Absence)
            {
                strAbsenceListFilter = "AND (DiaryChar = 'Z' OR DiaryChar = 'U' OR DiaryChar = 'D' OR DiaryChar = 'E' OR DiaryChar = 'C' OR DiaryChar = 'M' OR DiaryChar = 'F' OR DiaryChar = 'K' OR DiaryChar = 'J' OR DiaryChar = 'S' OR DiaryChar = 'T' OR DiaryChar = 'I' OR DiaryChar = '1' OR DiaryChar = '2' OR DiaryChar = '3' OR DiaryChar = '4' OR DiaryChar = '5' OR DiaryChar = '6' OR DiaryChar = '7' OR DiaryChar = '8' OR DiaryChar = '9' OR DiaryChar = 'R' OR DiaryChar = 'r' OR DiaryChar = 'G' OR DiaryChar = 'g' OR DiaryChar = 'V')) ";
            }

            // Explicitly add in the full days
            for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
            {
                stmt.Remove(0, stmt.Length);
                // For day column i, an absence matches when it starts on or before day i of this
                // month (or in an earlier month or year) and ends on or after day i of this month
                // (or later). For example, an absence from day 28 of month 3 to day 2 of month 4
                // of one year fills Day28 to Day31 in the month-3 row and Day1 to Day2 in the
                // month-4 row.
                stmt.AppendFormat(@"UPDATE {0}.{1} ad,view_absencehistoryinner ah SET Day{2}=DiaryChar WHERE (Day{2}='.' OR Day{2}='N') AND HalfDayType=0 AND (((StartDay<={2} AND StartMonth=MonthNumber AND StartYear=YearNumber) OR (StartMonth<MonthNumber AND StartYear<=YearNumber) OR (StartYear<YearNumber)) AND ((EndDay>={2} AND EndMonth=MonthNumber AND EndYear=YearNumber) OR (EndMonth>MonthNumber AND EndYear>=YearNumber) OR (EndYear > YearNumber)) ",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                 // Supplies the closing parenthesis for the date group, so this append is needed
                 // even when no character filter applies.
                 stmt.Append(strAbsenceListFilter);
                 stmt.Append("AND ad.Reference=ah.Reference");
                sqlStatements.Add(stmt.ToString());
            }

            // Explicitly add in the AM half days
            for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
            {
                stmt.Remove(0, stmt.Length);
                // The AM half days run after the full days and only fill cells still '.' or 'N',
                // so a full-day character is never replaced by a half-day one. Half days are shown
                // as the lower-case form of the diary character.
                stmt.AppendFormat(@"UPDATE {0}.{1} ad,view_absencehistoryinner ah SET Day{2}=LCase(DiaryChar) WHERE (Day{2}='.' OR Day{2}='N') AND HalfDayType=1 AND (((StartDay<={2} AND StartMonth=MonthNumber AND StartYear=YearNumber) OR (StartMonth<MonthNumber AND StartYear<=YearNumber) OR (StartYear<YearNumber)) AND ((EndDay>={2} AND EndMonth=MonthNumber AND EndYear=YearNumber) OR (EndMonth>MonthNumber AND EndYear>=YearNumber) OR (EndYear > YearNumber)) ",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                 stmt.Append(strAbsenceListFilter);
                 stmt.Append("AND ad.Reference=ah.Reference");
                sqlStatements.Add(stmt.ToString());
            }

            // Explicitly add in the PM half days
            for (int i = 1; i <= RuleAbsenceDiary.DaysInMonth; i++)
            {
                stmt.Remove(0, stmt.Length);
                // Uses the same lower-case marking as the AM pass, so an AM and a PM half day look
                // the same in the cell.
                stmt.AppendFormat(@"UPDATE {0}.{1} ad,view_absencehistoryinner ah SET Day{2}=LCase(DiaryChar) WHERE (Day{2}='.' OR Day{2}='N') AND HalfDayType=2 AND (((StartDay<={2} AND StartMonth=MonthNumber AND StartYear=YearNumber) OR (StartMonth<MonthNumber AND StartYear<=YearNumber) OR (StartYear<YearNumber)) AND ((EndDay>={2} AND EndMonth=MonthNumber AND EndYear=YearNumber) OR (EndMonth>MonthNumber AND EndYear>=YearNumber) OR (EndYear > YearNumber)) ",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                 stmt.Append(strAbsenceListFilter);
                 stmt.Append("AND ad.Reference=ah.Reference");
                sqlStatements.Add(stmt.ToString());
            }

            // The whole list is handed over in one call, in the order built above.
            ProcessStatements(sqlStatements);
            return true;
        }

        /// <summary>
        /// Gives a zero-based month count from January of the start year. For example, start month
        /// 6 and index 8 give 5 + 8 = 13.
        /// </summary>
        private int GetIncrementedMonthIndex (int iMonthIndex, DateTime startDate)
        {
            return startDate.Month - 1 + iMonthIndex;
        }

        private int GetMonthNumber (int iMonthIndex, DateTime startDate)
        {
            // Wraps into the range 1–12. Continuing the example, 13 % 12 + 1 = 2 (February).
            return GetIncrementedMonthIndex(iMonthIndex, startDate) % RuleAbsenceDiary.MonthsInYear + 1;
        }

        private int GetYearNumber (int iMonthIndex, DateTime startDate)
        {
            // Integer division carries whole years. Continuing the example, 13 / 12 = 1, so the
            // year is the start year plus one.
            return startDate.Year + GetIncrementedMonthIndex(iMonthIndex, startDate) / RuleAbsenceDiary.MonthsInYear;
        }

        private int GetDaysInMonth(int iMonthIndex, DateTime startDate)
        {
            int nMonthNo = GetMonthNumber(iMonthIndex, startDate);
            // DateTime.DaysInMonth accounts for leap years, so February gives 28 or 29.
            return System.DateTime.DaysInMonth(GetYearNumber(iMonthIndex, startDate), nMonthNo);
        }


        /// <summary>
        /// Puts the year in front of the month name only for the first report month and for each
        /// January. Other months get the name alone, e.g. "Y Jan", "Feb", "Mar".
        /// </summary>
        private string GetMonthLabel(int iMonthIndex, DateTime startDate)
        {
            StringBuilder stmtMonth = new StringBuilder();
            int nMonthNo = GetMonthNumber(iMonthIndex, startDate);
            int nYearNo = GetYearNumber(iMonthIndex, startDate);

            if (nMonthNo == 1 || iMonthIndex == 0)
            {
                stmtMonth.AppendFormat("{0} {1}", nYearNo, MonthNames[nMonthNo-1]);
            }
            else
            {
                stmtMonth.Append(MonthNames[nMonthNo-1]);
            }
            return stmtMonth.ToString();
        }

        #region Diary settings come from criteria panel - default settings are here

        /// <summary>
        /// Fixed number of day columns in the table, independent of the actual month length.
        /// </summary>
        private const int DaysInMonth = 31;
        private const int MonthsInYear = 12;
        /// <summary>
        /// Indexed by month number minus one, so month 1 maps to "Jan".
        /// </summary>
        private string[] MonthNames = {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};

        private DateTime _startDate = new DateTime(2005, 06, 06);
        /// <summary>
        /// Used as the month count when no valid date range is found in the criteria.
        /// </summary>
        private int _noOfMonthsInReport = 24;

        private DiaryTypes _diaryType = DiaryTypes.Full;
        private enum DiaryTypes : int
        {
            Full,
            Holiday,
            SSP,
            Absence
        }

        /// <summary>
        /// Criteria are recognised by their ToString() text. The start date comes from the
        /// AbsStartDate low value and the end date from the AbsEndDate high value, or both come
        /// from "Date Range". A later matching criterion overrides an earlier one. If only a start
        /// is given, endDate stays at the initial start date.
        /// </summary>
        private void GetDateRange()
        {
            DateTime endDate = _startDate;

            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criterion in _context.InitialCriteria)
                {
                    if (criterion.ToString() == "AbsenceHistory.AbsStartDate" && criterion.State != CriterionState.None)
                    {
                        DateTime startDate = (criterion.Value as IBetweenCriterionValue<DateTime>).LowValue;
                        _startDate = startDate;
                    }
                    else
                    if (criterion.ToString() == "AbsenceHistory.AbsEndDate" && criterion.State != CriterionState.None)
                    {
                        endDate = (criterion.Value as IBetweenCriterionValue<DateTime>).HighValue;
                    }
                    else
                    if (criterion.ToString() == "Date Range" && criterion.State != CriterionState.None)
                    {
                        DateTime startDate = (criterion.Value as IBetweenCriterionValue<DateTime>).LowValue;
                        _startDate = startDate;
                        startDate = (criterion.Value as IBetweenCriterionValue<DateTime>).HighValue;
                        endDate = startDate;
                    }
                }
            }

            // If the end is before the start, the month count is left at its previous value.
            // Otherwise months are counted inclusively across years: for start month 11 and end
            // month 2 of the next year, 2 − 11 + 1 = −8, plus 12 gives 4 (Nov, Dec, Jan, Feb).
            if (endDate >= _startDate)
            {
                _noOfMonthsInReport = endDate.Month - _startDate.Month + 1;
                if (endDate.Year != _startDate.Year)
                {
                    _noOfMonthsInReport += (endDate.Year - _startDate.Year) * RuleAbsenceDiary.MonthsInYear;
                }
            }
        }

        /// <summary>
        /// Uses the first DIARY_TYPE criterion that has a state, reading the low value of its
        /// DefaultValue. Any unrecognised text selects Full. When no such criterion exists,
        /// _diaryType keeps its current value.
        /// </summary>
        private void GetDiaryType()
        {
            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criterion in _context.InitialCriteria)
                {
                    if (criterion.Name == "DIARY_TYPE" && criterion.State != CriterionState.None)
                    {
                        // Extract diaryType from custom criteria
                        string strDiaryType = (criterion.DefaultValue as IBetweenCriterionValue<string>).LowValue;

                        switch (strDiaryType)
                        {
                            case "Holiday":
                                _diaryType = DiaryTypes.Holiday;
                                return;
                            case "SSP":
                                _diaryType = DiaryTypes.SSP;
                                return;
                            case "Absence":
                                _diaryType = DiaryTypes.Absence;
                                return;
                            case "Full":
                            default:
                                _diaryType = DiaryTypes.Full;
                                return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first matching reference criterion is used (the loop breaks). It becomes the
        /// inclusive range "Reference &gt;= low AND Reference &lt;= high"; with no match the result
        /// is an empty string.
        /// </summary>
        private string BuildEmployeeFilter()
        {
            StringBuilder stmtFilter = new StringBuilder();
            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criteria in _context.InitialCriteria)
                {
                    if ((criteria.ToString() == "Employees.Reference" ||
                        criteria.ToString() == "AbsenceHistory.Reference" ||
                        criteria.ToString() == "AbsenceDiary.Reference") && criteria.State != CriterionState.None)
                    {
                        int refLow = (criteria.Value as IBetweenCriterionValue<int>).LowValue;
                        int refHigh = (criteria.Value as IBetweenCriterionValue<int>).HighValue;
                        stmtFilter.AppendFormat("Reference >= {0} AND Reference <= {1}", refLow, refHigh);
                        break;
                    }
                }
            }
            return stmtFilter.ToString();
        }
        #endregion
    }
}
