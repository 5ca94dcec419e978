/*
 * Works out the employment allowance and apprenticeship levy for each month of a tax year and
 * stores them in sgtbl_AdhocReport, keyed by user, month and tax-year end, for an ad hoc report.
 * When the report asks for its temporary table, the rule first reads the run settings: the
 * tax-year end date, whether the process date is on or after the levy legislation start, whether
 * the allowance can be claimed, and the tax-month range the report asked for. It then opens one
 * connection and one command and clears and seeds this user's ad hoc rows. It runs the
 * employment-allowance rule and, from the levy start onward, the apprenticeship-levy rule. Both
 * rules call back through the ICoordinatingRule members, which read NIC totals and write month
 * values using that one command, so they only work while that call is running.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;
using CalbeTro.Payroll.Business.Reporting.Utilities;


namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Ad hoc coordinating filter to update EA and Levy amounts for each month of the tax year 
    /// </summary>
    internal class RuleAllowanceAndLevy : RuleBase, ICoordinatingRule
    {
        #region Member Variables
        /// <summary>
        /// Tax-year end as a Jet/Access date literal of the form #year-month-day#, with month and
        /// day not zero-padded. It is set at the start of CreateTemporaryTable and placed directly
        /// into every ad hoc SQL statement.
        /// </summary>
        private string _endOfTaxYearParam;
        /// <summary>
        /// Only non-null inside the using block in CreateTemporaryTable. Every public query and
        /// update method checks it and does nothing, or returns 0, when it is null.
        /// </summary>
        private IDbCommand _currentCommand = null;
        /// <summary>
        /// Set in CreateTemporaryTable from the process date. When true, twelve rows are seeded up
        /// front and later written with UPDATE. When false, the allowance is written with a single
        /// INSERT.
        /// </summary>
        private bool _fromTaxYear201718 = false;
        private bool _canClaimAllowance = false;
        /// <summary>
        /// Both range fields stay 0 when no tax-month range can be found in the report criteria or
        /// filter.
        /// </summary>
        private int _reportFrom = 0;
        private int _reportTo = 0;
        #endregion
        #region Public Properties
        /// <summary>
        /// Both child rules are built in the constructor with this instance as their coordinator,
        /// so their callbacks reach the members below.
        /// </summary>
        public RuleEmploymentAllowanceClaimed EmploymentAllowance { get; private set; }
        public RuleApprenticeshipLevy ApprenticeshipLevy { get; private set; }
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public RuleAllowanceAndLevy() : base()
        {
            this.EmploymentAllowance = new RuleEmploymentAllowanceClaimed(this);
            this.ApprenticeshipLevy = new RuleApprenticeshipLevy(this);
        }
        #region ICoordinatingFilter Members
        public IDbCommand Command
        {
            get { return _currentCommand; }
        }
        public string EndOfYearParam
        {
            get { return _endOfTaxYearParam; }
        }
        /// <summary>
        /// Recomputed from the process date on every read. It does not depend on
        /// _endOfTaxYearParam, which is only filled in by CreateTemporaryTable.
        /// </summary>
        public DateTime EndOfTaxYear
        {
            get
            {
                // Ensure that the current import files tax year is being used
                return CalculationUtilities.GetEndOfTaxYear(this._context.ProcessDate);
            }
        }
        public bool FromTaxYear201718
        {
            get { return _fromTaxYear201718; }
        }
        public DateTime ProcessDate
        {
            get { return _context.ProcessDate; }
        }
        public bool CanClaimAllowance
        {
            get { return _canClaimAllowance; }
        }
        public int ReportFrom
        {
            get { return _reportFrom; }
        }
        public int ReportTo
        {
            get { return _reportTo; }
        }
        /// <summary>
        /// Writes the levy into Value3 of the row for the given month (Value1) and year end. The
        /// row must already exist, which from the levy start ConfigureAdhocTable makes sure of;
        /// without it the UPDATE changes nothing.
        /// </summary>
        public void UpdateApprenticeshipLevy(int month, double levy)
        {
            if (this._currentCommand != null)
            {
                this._currentCommand.CommandText = string.Format("UPDATE sgtbl_AdhocReport SET Value3={0} WHERE Value1={1} AND Date1 = {2};",
                    levy, month, this._endOfTaxYearParam);
                this._currentCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Value2 holds the allowance. Before the levy start no rows are seeded, so a new row is
        /// inserted for the month. From the levy start the seeded month row is updated instead.
        /// </summary>
        public void UpdateEmploymentAllowance(int month, double allowance)
        {
            if (this._currentCommand != null)
            {
                if (!this._fromTaxYear201718)
                {
                    this._currentCommand.CommandText = string.Format(
                        "INSERT INTO sgtbl_AdhocReport (UserID, Value1, Value2, Date1) VALUES ({0}, {1}, {2}, {3});",
                        this._context.UserID, month, allowance, this._endOfTaxYearParam);
                }
                else
                {
                    this._currentCommand.CommandText = string.Format("UPDATE sgtbl_AdhocReport SET Value2={0} WHERE Value1={1} AND Date1 = {2};",
                        allowance, month, this._endOfTaxYearParam);
                }
                this._currentCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Sums the allowance for months fromMonth to toMonth, inclusive. AdHocTable reads this
        /// user's rows written earlier in the same run; the other choice reads
        /// view_p32statutoryfunding for the same year end. The result is 0 when there is no
        /// command, no row, or a NULL sum.
        /// </summary>
        public double GetTotalEmploymentAllowanceUsed(int fromMonth, int toMonth, CalbeTro.Payroll.Business.Reporting.SumFrom sumFrom)
        {
            double allowanceUsed = 0;

            if (this._currentCommand != null)
            {
                if (sumFrom == SumFrom.AdHocTable)
                {
                    this._currentCommand.CommandText = string.Format(
                    "SELECT SUM(Value2) FROM sgtbl_AdhocReport WHERE UserID = {0} AND Value1 BETWEEN {1} AND {2} AND Date1 = {3};",
                    this._context.UserID, fromMonth, toMonth, this._endOfTaxYearParam);
                }
                else
                {
                    this._currentCommand.CommandText = string.Format(
                        "SELECT SUM(EmploymentAllowance) FROM view_p32statutoryfunding WHERE TaxMonth BETWEEN {0} AND {1} AND EndOfTaxYear = {2}",
                        fromMonth, toMonth, this._endOfTaxYearParam);
                }

                using (DbDataReader csr = this._currentCommand.ExecuteReader() as DbDataReader)
                {
                    // A SUM over no matching rows still returns one row holding NULL, so the NULL
                    // check keeps GetDouble from being called on it.
                    if (csr.Read() && !csr.IsDBNull(0))
                    {
                        allowanceUsed = csr.GetDouble(0);
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }
            }

            return allowanceUsed;
        }

        /// <summary>
        /// Returns employer NIC minus employer rebate from pay history processed between the two
        /// dates, inclusive. The employee details are left-joined so that pay rows without a
        /// matching employee still count, and employees are filtered by their status type compared
        /// with 'DEEMED'.
        /// </summary>
        public double GetTotalEmployersNIC(DateTime dateFrom, DateTime dateTo)
        {
            double nicAble = 0.0;

            if (this._currentCommand != null)
            {
                StringBuilder dateFromSB = new StringBuilder();
                StringBuilder dateToSB = new StringBuilder();
                StringBuilder SQLSB = new StringBuilder();

                // Dates are turned into #year-month-day# literals, the date form used by this
                // Access-style SQL, and not passed as parameters.
                dateFromSB.AppendFormat("#{0}-{1}-{2}#", dateFrom.Year, dateFrom.Month, dateFrom.Day);
                dateToSB.AppendFormat("#{0}-{1}-{2}#", dateTo.Year, dateTo.Month, dateTo.Day);
                SQLSB.AppendFormat(
                    "SELECT SUM(EmployerNIC) - SUM(EmployerRebate) FROM sgtbl_PayValuesHistory " +
                    "pvh LEFT JOIN sgtbl_EmployeeDetails ed ON ed.Reference = pvh.Reference " +
                    "WHERE ProcessDate BETWEEN {0} AND {1} " +
                    "AND (ed.EmpStatusType IS NULL OR STRCOMP(UCASE(ed.EmpStatusType), 'DEEMED')) <> 0", 
                    dateFromSB, 
                    dateToSB
                ); 

                this._currentCommand.CommandText = SQLSB.ToString();

                using (DbDataReader csr = this._currentCommand.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            nicAble = csr.GetDouble(0);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.String msg = ex.Message;
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }
            }
            // Clamps the result at zero. For example, NIC of 100 with a rebate of 120 would give
            // -20, which becomes 0.
            if (nicAble < 0)
            {
                nicAble = 0;
            }

            return nicAble;
        }

        /// <summary>
        /// Builds the NIC-able pay total up to and including taxMonthTo in three steps on the
        /// shared command. It takes a base total, subtracts an under-16 amount, adds an amount for
        /// employees who changed NI category, and then clamps the result at zero.
        /// </summary>
        public double GetTotalNICAblePayToDate(int taxMonthTo)
        {
            double nicAble = 0.0;

            if (this._currentCommand != null)
            {
                DateTime startOfYear = CalculationUtilities.GetStartOfTaxYear(this._context.ProcessDate);
                DateTime endOfYear = CalculationUtilities.GetEndOfTaxYear(this._context.ProcessDate);
                DateTime endOfMonthTo = CalculationUtilities.GetEndOfTaxMonth(taxMonthTo, endOfYear);
                // Anyone born on or before this date is at least 16 by the end of taxMonthTo. Both
                // the base query and the under-16 query use it as a date-of-birth cut-off.
                DateTime relativeDoBDate = endOfMonthTo.AddYears(-16);
                // The start of the tax year serves as the default process date in the
                // changed-category query when an employee has no record of one kind.
                string processDateParam = string.Format("#{0}-{1}-{2}#", startOfYear.Year, startOfYear.Month, startOfYear.Day);
                string relativeDoBDateParam = string.Format("#{0}-{1}-{2}#", relativeDoBDate.Year, relativeDoBDate.Month, relativeDoBDate.Day);

                StringBuilder SQLSB = new StringBuilder();
                // Base total. For each employee it takes the update-status row with the latest
                // process date in the months up to taxMonthTo of this tax year, and reads its
                // cumulative NICGrossTD rounded to 2 places. The sum only covers employees with no
                // category 'X' pay record in that range who were born on or before the cut-off
                // date.
                SQLSB.AppendFormat("SELECT SUM(ROUND(NICGrossTD, 2)) AS TotalNicGrossTD FROM " +
                                    "(((SELECT us.Reference, Max(us.ProcessDate) AS LastProcessDate " +
                                    "FROM sgtbl_UpdateStatus AS us WHERE us.TaxMonth <= {0} AND us.TaxYearStart = {1} GROUP BY us.Reference) " +
                                    "AS lpd INNER JOIN sgtbl_UpdateStatus AS us ON lpd.Reference = us.Reference AND lpd.LastProcessDate = us.ProcessDate) " +
                                    "INNER JOIN sgtbl_EmployeeCumulativeHistory as ech ON us.HistoryRef = ech.HistoryRef) " +
                                    "INNER JOIN (SELECT ep.Reference AS EmpRef, ep.DateOfBirth as DoB FROM sgtbl_EmployeePersonal as ep " +
                                    "WHERE NOT EXISTS (SELECT pvh.Reference FROM sgtbl_UpdateStatus AS us INNER JOIN " +
                                    "sgtbl_PayValuesHistory AS pvh ON us.HistoryRef = pvh.HistoryRef WHERE pvh.NICat = 'X' AND ep.Reference = pvh.Reference" +
                                    " AND us.TaxMonth <= {0} AND us.TaxYearStart = {1})) AS noNiCatX " +
                                    "ON us.Reference = noNiCatX.EmpRef " +
                                    "WHERE({2} >= noNiCatX.DoB);", 
                                    taxMonthTo, startOfYear.Year, relativeDoBDateParam);

                //SQL to remove the 'Ignore NI if Under 16' cumulative NICGrossTD values
                StringBuilder UI16SQLSB = new StringBuilder();
                // Under-16 amount. For employees on or before the cut-off, rows are grouped by age
                // at each process date. The age is the year difference plus the two comparisons,
                // each of which yields -1 when true in Access. For example, a year difference of
                // 16 with the process month before the birth month gives 16 + (-1) = 15, so the
                // group is kept. The largest NICGrossTD in each group under 16 is summed, and NULL
                // becomes 0.
                UI16SQLSB.AppendFormat("SELECT IIF(SUM(NICGrossTDUnder16) IS NULL, 0.0, SUM(NICGrossTDUnder16)) AS TotalNIGrossTD FROM " +
                                        "(SELECT Max(sgtbl_EmployeeCumulativeHistory.NICGrossTD) AS NICGrossTDUnder16 " +
                                        "FROM (sgtbl_EmployeePersonal INNER JOIN sgtbl_UpdateStatus ON " +
                                        "sgtbl_EmployeePersonal.Reference = sgtbl_UpdateStatus.Reference) " +
                                        "INNER JOIN sgtbl_EmployeeCumulativeHistory ON sgtbl_UpdateStatus.HistoryRef = " +
                                        "sgtbl_EmployeeCumulativeHistory.HistoryRef WHERE " +
                                        "(sgtbl_UpdateStatus.TaxYearStart = {0} AND sgtbl_UpdateStatus.TaxMonth <= {1} " +
                                        "AND {2} >= DateOfBirth) " +
                                        "GROUP BY sgtbl_EmployeePersonal.Reference, " +
                                        "Year([ProcessDate]) - Year([DateOfBirth]) + (Month([ProcessDate]) < Month([DateOfBirth])) + (Month([ProcessDate]) = Month([DateOfBirth]) AND Day([ProcessDate]) < Day([DateOfBirth])) " +
                                        "HAVING (Year([ProcessDate]) - Year([DateOfBirth]) + (Month([ProcessDate]) < Month([DateOfBirth])) + (Month([ProcessDate]) = Month([DateOfBirth]) AND Day([ProcessDate]) < Day([DateOfBirth])) < 16));",
                                        startOfYear.Year, 
                                       taxMonthTo, 
                                       relativeDoBDateParam);

                //SQL to add the NIGrossTD of employees with an NICat 'X' who have changed categories during the year
                //Bug 75624 Ensure that the query includes any employees with a different NIC Category i.e. not 'X' up to the current month
                StringBuilder changedCatSQLSB = new StringBuilder();
                // Changed-category amount for employees with any category 'X' pay record. It
                // compares each employee's latest 'X' record with their latest other-category
                // record. It adds 0 when both totals are 0 or both dates are the default. If 'X'
                // is the more recent, it adds the other-category total; otherwise it adds that
                // total minus the 'X' total. Missing values default to 0, and missing dates
                // default to the start of the year.
                changedCatSQLSB.AppendFormat("SELECT SUM(IIF(((CatXNIGrossTD = 0 AND NotCatXNIGrossTD = 0) OR(NICatXProcessDate = {0} AND NotNICatXProcessDate = {0})), 0.0, " +
                                              "(IIF(NICatXProcessDate > NotNICatXProcessDate, NotCatXNIGrossTD, (NotCatXNIGrossTD - CatXNIGrossTD))))) " +
                                              "FROM (SELECT DISTINCT pvh.Reference AS EmpRef FROM sgtbl_UpdateStatus AS us INNER JOIN sgtbl_PayValuesHistory AS pvh " +
                                              "ON us.HistoryRef = pvh.HistoryRef WHERE us.TaxYearStart = {1} AND us.TaxMonth <= {2} AND " +
                                              "pvh.NICat = 'X')  AS catXEmps " +
                                              "LEFT JOIN (SELECT CatXEmpRef, IIF(NICatX IS NULL, 'X', NICatX) AS CatX, IIF(CatXProcessDate IS NULL, {0}, CatXProcessDate) AS NICatXProcessDate, " +
                                              "IIF(CatXNICGrossTD IS NULL, 0.0, CatXNICGrossTD) AS CatXNIGrossTD, IIF(NotNICatX IS NULL, 'A', NotNICatX) AS NotXCat, " +
                                              "IIF(NotCatXProcessDate IS NULL, {0}, NotCatXProcessDate) AS NotNICatXProcessDate, " +
                                              "IIF(NotCatXNICGrossTD IS NULL, 0.0, NotCatXNICGrossTD) AS NotCatXNIGrossTD " +
                                              "FROM (((SELECT pvh.Reference AS CatXEmpRef, pvh.NICat AS NICatX, MAX(pvh.ProcessDate) AS CatXProcessDate, MAX(ech.NICGrossTD) AS CatXNICGrossTD " +
                                              "FROM (sgtbl_UpdateStatus as us INNER JOIN sgtbl_PayValuesHistory AS pvh ON us.HistoryRef = pvh.HistoryRef) INNER JOIN sgtbl_EmployeeCumulativeHistory AS ech " +
                                              "ON pvh.HistoryRef = ech.HistoryRef WHERE us.TaxYearStart >= {1} And us.TaxMonth <= {2} GROUP BY pvh.Reference, pvh.NICat HAVING pvh.NICat = 'X') AS CatXValues) " +
                                              "INNER JOIN ((SELECT pvh.Reference AS NotCatXEmpRef, pvh.NICat AS NotNICatX, MAX(pvh.ProcessDate) AS NotCatXProcessDate, MAX(ech.NICGrossTD) AS NotCatXNICGrossTD " +
                                              "FROM (sgtbl_UpdateStatus as us INNER JOIN sgtbl_PayValuesHistory AS pvh ON us.HistoryRef = pvh.HistoryRef) INNER JOIN sgtbl_EmployeeCumulativeHistory AS ech " +
                                              "ON pvh.HistoryRef = ech.HistoryRef WHERE us.TaxYearStart >= {1} And us.TaxMonth <= {2} GROUP BY pvh.Reference, pvh.NICat HAVING pvh.NICat <> 'X') AS NotCatXValues) " +
                                              "ON CatXValues.CatXEmpRef = NotCatXValues.NotCatXEmpRef)) AS NICatValues ON catXEmps.EmpRef = NICatValues.CatXEmpRef; ", 
                                              processDateParam, 
                                              startOfYear.Year,
                                              taxMonthTo);

                // The three queries must run in this order, because the first one assigns nicAble
                // and the other two adjust it. Each reader is closed before the shared command
                // text is replaced.
                this._currentCommand.CommandText = SQLSB.ToString();
                using (DbDataReader csr = this._currentCommand.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        // If reading fails here, nicAble keeps its starting value of 0, and the
                        // later adjustments still apply.
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            nicAble = csr.GetDouble(0);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.String msg = ex.Message;
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }

                this._currentCommand.CommandText = UI16SQLSB.ToString();
                using (DbDataReader csr = this._currentCommand.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        // A failure or NULL result leaves the base total unchanged.
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            nicAble = nicAble - csr.GetDouble(0);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.String msg = ex.Message;
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }

                this._currentCommand.CommandText = changedCatSQLSB.ToString();
                using (DbDataReader csr = this._currentCommand.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        // Only a non-NULL sum is added. If no employee ever had category 'X', the
                        // sum is NULL and nothing changes.
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            nicAble = nicAble + csr.GetDouble(0);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.String msg = ex.Message;
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }
            }

            // The subtraction of under-16 pay can push the total below zero, so it is clamped back
            // to 0.
            if (nicAble < 0.0)
            {
                nicAble = 0.0;
            }

            return nicAble;
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// Must run before either child rule writes anything. It removes every row this user left
        /// from an earlier run. From the levy start it then inserts twelve rows, one per month,
        /// with zero allowance and zero levy, so the later UPDATE statements have a row to change.
        /// </summary>
        private void ConfigureAdhocTable()
        {
            if (this._currentCommand != null)
            {
                // Remove any row created by the current user in a previous run
                this._currentCommand.CommandText = string.Format("DELETE * FROM sgtbl_AdhocReport WHERE UserID={0};", this._context.UserID);
                this._currentCommand.ExecuteNonQuery();

                if (this._fromTaxYear201718)
                {
                    // Existing adhoc values will be overwritten in a subsequent SQL update call
                    // We need to populate the table with defaults to facilitate the update
                    for (int month = 1; month <= 12; month++)
                    {
                        this._currentCommand.CommandText = string.Format(" INSERT INTO sgtbl_AdhocReport (UserID, Value1, Value2, Value3, Date1) VALUES ({0}, {1}, 0, 0, {2});",
                            this._context.UserID, month, this._endOfTaxYearParam);
                        this._currentCommand.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Every table in the original query counts as relevant to this rule.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return true;
        }
        /// <summary>
        /// Sets up the run state, then drives both child rules on one open command. The order
        /// matters: the year-end literal, the levy flag and the claim flag must be set before the
        /// ad hoc table is configured and before the child rules read them through the properties.
        /// </summary>
        protected override bool CreateTemporaryTable(string tableName)
        {
            try
            {
                DateTime endOfYear = CalculationUtilities.GetEndOfTaxYear(this._context.ProcessDate);
                this._endOfTaxYearParam = string.Format("#{0}-{1}-{2}#", endOfYear.Year, endOfYear.Month, endOfYear.Day);
                // The levy path applies when the process date is on or after the date returned for
                // the start of the levy legislation.
                this._fromTaxYear201718 = this._context.ProcessDate >= CalculationUtilities.GetStartDateForApprenticeshipLevyLegislation();
                this._canClaimAllowance = RTILogManager.GetEmploymentAllowanceIndicator(this._context.DatabasePath, this._context.ProcessDate);

                #region Get month criteria to ensure we capture a range when the user runs a report with tax month equalBetween
                // When there are no initial criteria and the query reads a view_p32 view other
                // than view_p32from2017_2018, the tax month is parsed out of the filter text.
                // Otherwise it comes from a "Tax Month" between-criterion, if one is defined.
                if ((null != this._context.InitialCriteria))
                {
                    if ((this._context.InitialCriteria.Count == 0) 
                        && (this._query.DataObject.ToString().ToLower().Contains("view_p32")
                        && !this._query.DataObject.ToString().ToLower().Contains("view_p32from2017_2018")))
                    {
                        string filterExpression = this._query.Filter.Expression.ToString().ToLower();
                        this._reportFrom = this._reportTo = 0;

                        if (filterExpression.Length > 0)
                        {
                            string taxMonthKey = ".taxmonth";

                            if (filterExpression.Contains(taxMonthKey))
                            {
                                // After spaces are removed, the value starts just past the first
                                // '=' after ".taxmonth". For example, "x.taxmonth=7)" yields "7)",
                                // which fails to parse, so the first character gives 7.
                                // "x.taxmonth=11" yields 11.
                                filterExpression = filterExpression.Replace(" ", "");
                                int filterExpressionLength = filterExpression.Length - 1;
                                int valueSearchPos = filterExpression.IndexOf(taxMonthKey, StringComparison.InvariantCultureIgnoreCase);
                                valueSearchPos = filterExpression.IndexOf("=", valueSearchPos, StringComparison.InvariantCultureIgnoreCase) + 1;
                                
                                // If there is no '=' after the key, IndexOf returns -1 and the
                                // position becomes 0, so the parse is skipped. A value in the last
                                // character position reads just one character.
                                if ((valueSearchPos > 0) && (valueSearchPos <= filterExpressionLength))
                                {
                                    int chars = valueSearchPos == filterExpressionLength ? 1 : 2;
                                    string value = filterExpression.Substring(valueSearchPos, chars);
                                    Int32 convertedValue;

                                    if (!Int32.TryParse(value, out convertedValue))
                                    {
                                        if (value.Length == 2)
                                        {
                                            if (!Int32.TryParse(value.Substring(0, 1), out convertedValue))
                                            {
                                                convertedValue = 0;
                                            }
                                        }
                                    }

                                    // Only a tax month from 1 to 12 is accepted, and it becomes
                                    // both the start and the end of the range. Anything else
                                    // leaves the range at 0.
                                    if ((convertedValue >= 1) && (convertedValue <= 12))
                                    {
                                        this._reportFrom = this._reportTo = convertedValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (ICriterion filterCriterion in this._context.InitialCriteria)
                        {
                            if (string.Compare(filterCriterion.ToString(), "Tax Month", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                if (filterCriterion.State != CriterionState.Undefined)
                                {
                                    // The criterion value is read as an int between-value, whose
                                    // low and high ends give the report range.
                                    this._reportFrom = (filterCriterion.Value as IBetweenCriterionValue<int>).LowValue;
                                    this._reportTo = (filterCriterion.Value as IBetweenCriterionValue<int>).HighValue;
                                }
                            }
                        }
                    }
                }
                #endregion

                // The command is stored in the field so that every callback from the child rules
                // uses this one connection. The using block disposes it once both rules have
                // finished.
                using (DbConnection conn = this._schema.OpenConnection())
                {
                    using (this._currentCommand = conn.CreateCommand())
                    {
                        this.ConfigureAdhocTable();

                        // Employment Allowance
                        this.EmploymentAllowance.ProcessAllowance();

                        // Which year is the user running this filter for, apply new legislation from 6 April 2017
                        if (this._fromTaxYear201718)
                        {
                            this.ApprenticeshipLevy.ProcessLevy();
                        }
                    }

                    // The connection is closed explicitly before its using block disposes it.
                    if (System.Data.ConnectionState.Closed != conn.State)
                    {
                        conn.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Processing stops at the first exception that reaches this point, and the method
                // goes on to return normally.
                System.String msg = ex.Message;
            }
            finally
            {
                // Clearing the command means any later callback does nothing instead of using a
                // disposed command.
                this._currentCommand = null;
            }

            // Always returns false, whether or not processing succeeded.
            return false;
        }
        #endregion
    }
}
