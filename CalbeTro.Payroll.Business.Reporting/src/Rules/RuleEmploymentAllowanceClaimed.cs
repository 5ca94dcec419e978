/*
 * Calculates the employment allowance for tax months and writes it through the coordinating rule's
 * shared command. From the levy start, all twelve months are recalculated in order, and each
 * month's remaining limit is taken from the months already written to the ad hoc table in the same
 * run. Before the levy start, one figure is worked out for the selected month range and stored
 * against the range's last month. That figure uses the allowance used earlier in the year, taken
 * from the statutory funding view. In both cases the allowance is the smaller of the employer NIC
 * for the period and what is left of the annual limit.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;


namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleEmploymentAllowanceClaimed
    {
        #region Member Variables
        private readonly ICoordinatingRule _coordinator;
        /// <summary>
        /// The range defaults to the whole year, 1 to 12. ProcessAllowance overwrites it on every
        /// call.
        /// </summary>
        private int _firstMonth = 1;
        private int _lastMonth = 12;
        /// <summary>
        /// Caches the result of EaExistsAfterCurrentMonth. Once a check succeeds, later calls
        /// return the stored answer without running the query again.
        /// </summary>
        private bool checkRanAlready = false;
        private bool eaExistsAfterCurrentMonth = false;
        #endregion

        public RuleEmploymentAllowanceClaimed(ICoordinatingRule coordinator)
        {
            this._coordinator = coordinator;
        }

        #region Public Methods
        /// <summary>
        /// Must be called while the coordinator's command is open; otherwise the recalculation does
        /// nothing. On the older path the range comes from ReportFrom and ReportTo, which are 0
        /// when no month was found.
        /// </summary>
        public void ProcessAllowance()
        {
            if (this._coordinator.FromTaxYear201718)
            {
                this._firstMonth = 1;
                this._lastMonth = 12;
                this.recalculateAllowanceForAllTaxPeriods(this._coordinator.CanClaimAllowance);
            }
            else
            {
                this._firstMonth = this._coordinator.ReportFrom;
                this._lastMonth = this._coordinator.ReportTo;
                this.recalculateAllowanceForSelectedTaxPeriods(this._coordinator.CanClaimAllowance);
            }
        }

        private void recalculateAllowanceForSelectedTaxPeriods(bool claimAllowance)
        {
            if (this._coordinator.Command != null)
            {
                DateTime endOfYear = this._coordinator.EndOfTaxYear;
                // Stored here for WarnWhenPeriodRangeChanged to compare against the selected
                // range.
                this.CurrentMonth = CalculationUtilities.GetTaxMonth(this._coordinator.ProcessDate);
                DateTime startTaxPeriodDate = CalculationUtilities.GetStartOfTaxMonth(this._firstMonth, endOfYear);
                DateTime endTaxPeriodDate = CalculationUtilities.GetEndOfTaxMonth(this._lastMonth, endOfYear);

                try
                {
                    if (claimAllowance)
                    {
                        double employersNICFromTaxPeriod = _coordinator.GetTotalEmployersNIC(startTaxPeriodDate, endTaxPeriodDate);
                        double maxAllowance = this.GetAllowanceAnnualLimit();
                        // Worked example: a limit of 3000 with 2500 used in earlier months leaves
                        // 500 available. With employer NIC of 800 in the range, the allowance is
                        // 500. When the range starts at month 1, nothing counts as used before it.
                        double allowanceUsedPreTaxPeriod = this._firstMonth == 1 ? 0 : this._coordinator.GetTotalEmploymentAllowanceUsed(1, _firstMonth - 1, SumFrom.StatutoryFunding);
                        double availableAllowance = allowanceUsedPreTaxPeriod >= maxAllowance ? 0 : maxAllowance - allowanceUsedPreTaxPeriod;
                        double allowance = availableAllowance > employersNICFromTaxPeriod ? employersNICFromTaxPeriod : availableAllowance;
                                
                        // Only the last month of the range receives the figure. Since no rows are
                        // seeded before the levy start, this call inserts a new row.
                        this._coordinator.UpdateEmploymentAllowance(_lastMonth, allowance);
                    }
                    else
                    {
                        this._coordinator.UpdateEmploymentAllowance(_lastMonth, 0.0);
                    }
                }
                catch (System.Exception ex)
                {
                    System.String msg = ex.Message;
                }
            }
        }

        /// <summary>
        /// Returns true only on the older path, when allowance is recorded after the range, or when
        /// the range is not exactly the current month. For example, with a current month of 5 and a
        /// range of 4 to 5, the user is warned.
        /// </summary>
        public bool WarnWhenPeriodRangeChanged()
        {
            bool warnUser = false;
            
            if (!this._coordinator.FromTaxYear201718)
            {
                if (this.EaExistsAfterCurrentMonth() || (this.FirstMonth != this.CurrentMonth) || (this.LastMonth != this.CurrentMonth))
                {
                    warnUser = true;
                }
            }

            return warnUser;
        }

        public int FirstMonth
        {
            get { return _firstMonth; }
        }

        public int LastMonth
        {
            get { return _lastMonth; }
        }


        public int CurrentMonth { get; private set; }

        /// <summary>
        /// Opens its own connection instead of the coordinator's command, so it can be called
        /// outside a report run. It returns 0 when no legislation row exists for the year end or
        /// when any step fails.
        /// </summary>
        public static double GetCurrentEaAllowance(VallaZoDataProviderContext context, VallaZoSchema schema)
        {
            string sql = string.Empty;
            DbConnection conn = null;
            double annualAllowance = 0.0;

            try
            {
                DateTime endOfYear = CalculationUtilities.GetEndOfTaxYear(context.ProcessDate);

                conn = schema.OpenConnection();
                DbCommand cmd = conn.CreateCommand();
                string endOfYearParam = string.Format("#{0}-{1}-{2}#", endOfYear.Year, endOfYear.Month, endOfYear.Day);
                sql = string.Format("SELECT EmploymentAllowanceLimit FROM sgtbl_LegislationDetails WHERE EndOfTaxYear = {0};", endOfYearParam);
                cmd.CommandText = sql;
                IDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    annualAllowance = Convert.ToDouble(dr.GetValue(0));
                }

                dr.Close();
                cmd.Dispose();  // close the command object...
            }
            catch (System.Exception)
            {
                annualAllowance = 0.0;
            }
            finally
            {
                if (conn != null)
                {
                    if (System.Data.ConnectionState.Closed != conn.State)
                    {
                        conn.Close();
                    }

                    conn.Dispose();
                }
            }

            return annualAllowance;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Sums the allowance in view_p32statutoryfunding for months after _lastMonth in this tax
        /// year. The sum is rounded to 2 places, so a residue such as 0.004 counts as none. The
        /// method returns false without caching when there is no command.
        /// </summary>
        public bool EaExistsAfterCurrentMonth()
        {
            if (!checkRanAlready)
            {
                this.eaExistsAfterCurrentMonth = false;

                if (this._coordinator.Command != null)
                {
                    try
                    {
                        double totalFutureAllowance = 0.0;

                        StringBuilder currentSQLSB = new StringBuilder("SELECT SUM(EmploymentAllowance) FROM view_p32statutoryfunding");
                        currentSQLSB.AppendFormat(" WHERE TaxMonth > {0} AND EndOfTaxYear = {1}", this._lastMonth, this._coordinator.EndOfYearParam);
                        this._coordinator.Command.CommandText = currentSQLSB.ToString();

                        using (DbDataReader csr = this._coordinator.Command.ExecuteReader() as DbDataReader)
                        {
                            try
                            {
                                if (csr.Read() && !csr.IsDBNull(0))
                                {
                                    totalFutureAllowance = csr.GetDouble(0);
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

                        this.checkRanAlready = true;
                        this.eaExistsAfterCurrentMonth = (Math.Round(totalFutureAllowance, 2) > 0.0);
                    }
                    catch
                    {
                        // After a failure the cache is left unset, so the next call runs the query
                        // again.
                        this.checkRanAlready = false;
                        this.eaExistsAfterCurrentMonth = false;
                    }
                }
            }

            return this.eaExistsAfterCurrentMonth;
        }

        /// <summary>
        /// Months must be processed in order. Each month's available allowance is the limit minus
        /// the months already written to this user's ad hoc rows. For example, with a limit of 3000
        /// and NIC of 2000, 1500 and 900, the months get 2000, 1000 and 0.
        /// </summary>
        private void recalculateAllowanceForAllTaxPeriods(bool claimAllowance)
        {
            if (this._coordinator.Command != null)
            {
                DateTime endOfYear = this._coordinator.EndOfTaxYear;
                this.CurrentMonth = CalculationUtilities.GetTaxMonth(this._coordinator.ProcessDate);

                try
                {
                    // The annual limit is read once per run. An exception in any month stops the
                    // rest of the months from being updated.
                    double maxAllowance = this.GetAllowanceAnnualLimit();
                
                    for (int month = 1; month <= 12; month++)
                    {
                        DateTime startTaxPeriodDate = CalculationUtilities.GetStartOfTaxMonth(month, endOfYear);
                        DateTime endTaxPeriodDate = CalculationUtilities.GetEndOfTaxMonth(month, endOfYear);
                        double allowance = 0.0;


                        if (claimAllowance)
                        {
                            // These are informative values for the adhoc processing.
                            // Allowance claimed for this tax period visible in tax period maintenance UI will always be the previous tax periods 
                            // adjustment and not based on employees NIC claim for current period, 
                            // because the NIEMPLSUBSIDY from the previous tax period will have been deducted from 
                            // Secondary Class 1 NIC and be reflected top line on the pre-production report.


                            double employersNICFromTaxPeriod = _coordinator.GetTotalEmployersNIC(startTaxPeriodDate, endTaxPeriodDate);
                            double allowanceUsedPreTaxPeriod = (month == 1) ? 0 : this._coordinator.GetTotalEmploymentAllowanceUsed(1, month - 1, SumFrom.AdHocTable);
                            double availableAllowance = (allowanceUsedPreTaxPeriod >= maxAllowance) ? 0 : maxAllowance - allowanceUsedPreTaxPeriod;

                            allowance = availableAllowance > employersNICFromTaxPeriod ? employersNICFromTaxPeriod : availableAllowance;
                        }

                        // Written even when the allowance cannot be claimed, so each seeded month
                        // row holds an explicit 0.
                        this._coordinator.UpdateEmploymentAllowance(month, allowance);
                    }
                }
                catch (System.Exception ex)
                {
                    System.String msg = ex.Message;
                }
            }
        }

        /// <summary>
        /// Reads the limit for this tax-year end through the shared command. It returns 0 when
        /// there is no command, no row, a NULL value, or a read error.
        /// </summary>
        private double GetAllowanceAnnualLimit()
        {
            double annualAllowance = 0.0;

            if (this._coordinator.Command != null)
            {
                StringBuilder currentSQLSB = new StringBuilder();
                currentSQLSB.AppendFormat("SELECT EmploymentAllowanceLimit FROM sgtbl_LegislationDetails WHERE EndOfTaxYear = {0}", this._coordinator.EndOfYearParam);
                this._coordinator.Command.CommandText = currentSQLSB.ToString();

                using (DbDataReader csr = this._coordinator.Command.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            annualAllowance = csr.GetDouble(0);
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

            return annualAllowance;
        }
        #endregion
    }
}
