/*
 * Works out the apprenticeship levy for each month of the tax year and writes it back through the
 * coordinating rule. ProcessLevy first reads the year's rate, allowance, threshold and deferral
 * setting, then walks months 1 to 12. For each month it gets the cumulative NIC-able pay and the
 * levy already assigned to earlier months, computes that month's levy, and stores it. All SQL runs
 * on the coordinator's shared command, so nothing happens unless that command is set.
 */
using System;
using System.Data.Common;
using System.Text;
using CalbeTro.Payroll.Business.Reporting.Calculation;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	/// <summary>
	/// Lightweight class to manage calculation and updating of Apprenticeship Levy
	/// </summary>
    internal class RuleApprenticeshipLevy
    {
        private readonly ICoordinatingRule _coordinator;

        public RuleApprenticeshipLevy(ICoordinatingRule coordinator)
        {
            this._coordinator = coordinator;
        }

        /// <summary>
        /// Invokes the legislation defined calculations
        /// </summary>
        public void ProcessLevy()
        {
            // A null command means the coordinator has no open connection, so the call does
            // nothing.
            if (this._coordinator.Command != null)
            {
                try
                {
                    double levyRate;
                    double annualAllowance;
                    double annualThreshold;
                    ApprenticeshipLevy.Apply applyWhen;
                    
                    // If reading the legislation row fails, the exception is rethrown and lands in
                    // the catch below, so no month gets a levy written.
                    GetLegislationDetails(out levyRate, out annualAllowance, out annualThreshold, out applyWhen);

                    // Available allowance to be recalculated for every month
                    double levyPaid = 0.0;

                    // levyPaid carries the total of the levy already calculated for earlier
                    // months. For example, month 3 is passed the sum of the results for months 1
                    // and 2, so the loop must run in month order.
                    for (int month = 1; month <= 12; month++)
                    {
                        double totalNICPayToDate = _coordinator.GetTotalNICAblePayToDate(month);
                        double calculatedLevy = ApprenticeshipLevy.Calculate(month, annualAllowance, annualThreshold, levyRate, applyWhen, totalNICPayToDate, levyPaid);
                        
                        this._coordinator.UpdateApprenticeshipLevy(month, calculatedLevy);
                        levyPaid += calculatedLevy;
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions are swallowed here, and months already written keep their values.
                    System.String msg = ex.Message;
                }
            }
        }

        /// <summary>
        /// Defaults are all 0 with Apply.Now when no legislation row exists for the year.
        /// </summary>
        private void GetLegislationDetails(out double levyRate, out double annualAllowance, out double annualThreshold, out ApprenticeshipLevy.Apply applyWhen)
        {
            levyRate = 0.0;
            annualAllowance = 0.0;
            annualThreshold = 0.0;
            applyWhen = ApprenticeshipLevy.Apply.Now;

            if (this._coordinator.Command != null)
            {
                StringBuilder currentSQLSB = new StringBuilder();
                //1.13.39 Add the additional criteria to the ApprenticeshipLevyRate query to support a Son / Subsidiery company.
                currentSQLSB.AppendFormat(
                    "SELECT ApprenticeLevyRate, iif(ApprenticeshipLevyCoSplit,ApprenticeshipLevyCoAllowance,ApprenticeLevyAllowance), " +
                    "iif(ApprenticeshipLevyCoSplit,ApprenticeshipLevyCoThreshold,ApprenticeLevyThreshold), ApprenticeLevyDeferred " +
                    "FROM sgtbl_LegislationDetails, sgtbl_companydetails WHERE EndOfTaxYear = {0}",
                    this._coordinator.EndOfYearParam);

                this._coordinator.Command.CommandText = currentSQLSB.ToString();

                using (DbDataReader csr = this._coordinator.Command.ExecuteReader() as DbDataReader)
                {
                    try
                    {
                        // Only the rate column is checked for NULL before all four columns are
                        // read.
                        if (csr.Read() && !csr.IsDBNull(0))
                        {
                            levyRate = csr.GetDouble(0);
                            annualAllowance = csr.GetDouble(1);
                            annualThreshold = csr.GetDouble(2);
                            // ApprenticeLevyDeferred set maps to Apply.WhenThresholdReached.
                            applyWhen = csr.GetBoolean(3) ? ApprenticeshipLevy.Apply.WhenThresholdReached : ApprenticeshipLevy.Apply.Now;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.String msg = ex.Message;
                        throw;
                    }

                    if (!csr.IsClosed)
                    {
                        csr.Close();
                    }
                }
            }
        }
    }
}
