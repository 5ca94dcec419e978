/*
 * Derives officer pension salaries and picks contribution tiers. Recalculate changes the passed
 * EmployeeGARRADEXData in place: it rebuilds OfficerSalary from hours, hourly rate and pay factor,
 * adds the salary adjustment, and scales the total to whole-time hours unless the new contribution
 * structure applies on the process date. CalculateTier maps such a salary onto PensionTier bands.
 * ConvertToYearly calls ConvertToWeekly for weekly-based periods, and ConvertToWeekly calls
 * ConvertToYearly only for Monthly, so the two never loop. CalculatePayrollAnnualisedSalary uses
 * both conversions. GetDynamicFieldParameters asks the metadata factory for a fixed list of field
 * descriptions.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SDK.DataProvision;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// GARRADEX Pension calculator
    /// </summary>
    public class GARRADEXPensionCalculator : INHSPensionCalculator
    {
        /// <summary>
        /// Set once by the internal constructor; the public constructor passes a new
        /// GARRADEXPensionMetaDataFactory.
        /// </summary>
        private readonly INHSPensionMetadataFactory _garradexPensionDataFactory;

        public GARRADEXPensionCalculator()
            : this(new GARRADEXPensionMetaDataFactory())
        {
        }

        /// <summary>
        /// Recalulate officer's GARRADEX Pension fields
        /// </summary>
        /// <param name="employeeGARRADEXData">GARRADEX Pension Data</param>
        /// <param name="processDate">Process Date</param>
        public void Recalculate(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate)
        {
            // Only recalculate for Officers
            if (employeeGARRADEXData.IsOfficer)
            {
                // Cleared before recomputing, so a non-officer's value is left alone while an
                // officer's value never keeps a stale figure.
                employeeGARRADEXData.OfficerSalary = 0;

                // Under the old structure a full-time officer's contracted hours are overwritten
                // with WTE hours, which makes the scaling ratio below exactly 1.
                if (employeeGARRADEXData.IsFullTime && !Helper.UseNewContributionStructure(processDate))
                {
                    // Contracted Workhours are the same as WTEHours for Full-time employees.
                    employeeGARRADEXData.ContractedHours = employeeGARRADEXData.WTEHours;
                }

                // For 30 contracted hours, a rate of 20 and a pay factor of 52.14, this gives 30 ×
                // 20 × 52.14 = 31284, rounded to the penny.
                var officerSalary = Convert.ToDouble(MonetaryCalculator.ToNearestPenny(employeeGARRADEXData.ContractedHours * employeeGARRADEXData.HourlyRate *
                                                      employeeGARRADEXData.CompanyPayFactor));
                employeeGARRADEXData.OfficerSalary = officerSalary;

                // The adjustment is added after rounding, so the unrounded sum is rounded again
                // below.
                var officerAnnualisedSalary = 
                    officerSalary + 
                    employeeGARRADEXData.OfficerSalaryAdjustment;
                
                var garradexAnnualisedSalary = 0d;
                // to avoid division by zero, only calculate if contracted hours are greater than a minimum
                if (employeeGARRADEXData.ContractedHours > 0.001)
                {
                    // Old structure example: 31284 with 37.5 WTE hours over 30 contracted hours
                    // gives 31284 × 37.5 / 30 = 39105. Under the new structure the salary is used
                    // unscaled.
                    garradexAnnualisedSalary = 
                        Helper.UseNewContributionStructure(processDate) ? 
                        officerAnnualisedSalary : 
                        officerAnnualisedSalary * employeeGARRADEXData.WTEHours / employeeGARRADEXData.ContractedHours;
                }

                // value should be zero when not calculated because of (ContractedHours = 0)
                employeeGARRADEXData.GARRADEXAnnualisedSalary = Convert.ToDouble(MonetaryCalculator.ToNearestPenny(garradexAnnualisedSalary));

            }
        }

        /// <summary>
        /// Scales yearly pensionable pay by WTE hours over weekly worked hours. Monthly example:
        /// pay 2000, 150 hours, factor 52, WTE 37.5 gives yearly 24000, weekly hours 1800 / 52,
        /// result 26000.
        /// </summary>
        public double CalculatePayrollAnnualisedSalary(Employee employee, double payFactor, double wteHours)
        {
            // A total of 0.01 hours or less returns 0 instead of dividing by a near-zero figure.
            if (employee.PeriodTotalHours > 0.01)
            {
                return ConvertToYearly(employee.PeriodTotalPensionablePay, employee.PaymentPeriod, payFactor) * wteHours / ConvertToWeekly(employee.PeriodTotalHours, employee.PaymentPeriod, payFactor);
            }
            return 0;
        }

        /// <summary>
        /// Calculate Tier number based on GARRADEX Annualised Salary
        /// </summary>
        /// <param name="annualisedSalary">GARRADEX Annualised Salary</param>
        /// <param name="activeTiers">Pension Tier Range</param>
        /// <returns>Tier Number</returns>
        public int CalculateTier(double annualisedSalary, ICollection<PensionTier> activeTiers)
        {
            PensionTier tier = null;

            // The ordered sequence is a deferred query, so it is re-sorted each time
            // FirstOrDefault, Any and Last run.
            var ordered = activeTiers.OrderBy(t => t.BandFrom);
            // Both band ends are inclusive; where two bands share a boundary value, the band with
            // the lower BandFrom wins.
            tier = ordered.FirstOrDefault(t => annualisedSalary >= t.BandFrom && annualisedSalary <= t.BandTo);

            if (tier == null && ordered.Any())
            {
                // catch employees who earn over the highest tier
                if (annualisedSalary >= ordered.Last().BandFrom)
                {
                    tier = ordered.Last();
                }
            }

            if (tier != null)
            {
                return tier.TierNumber;
            }

            // Reached for an empty tier collection or a salary below the lowest band or in a gap
            // between bands.
            return 0;
        }

        public List<FieldMetadata> GetDynamicFieldParameters(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate)
        {
            // Entries come back in the order listed; the WTE and contracted-hours entries also
            // receive the process date.
            var garradexMetaDataParameters = new List<FieldMetadata>
                                            {
                                                _garradexPensionDataFactory.CreateSDNumberMetadata(employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateJobFamilyMetadata(employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateEmploymentMetadata(employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateWTEMetadata(
                                                    employeeGARRADEXData, processDate),
                                                _garradexPensionDataFactory.CreateContractedHoursMetadata(
                                                    employeeGARRADEXData, processDate),
                                                _garradexPensionDataFactory.CreateHourlyRateMetadata(employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateOfficerPartTimeSalaryMetadata(
                                                    employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateOfficerSalaryAdjustmentMetadata(
                                                    employeeGARRADEXData),
                                                _garradexPensionDataFactory.CreateGARRADEXAnnualisedSalaryMetadata(
                                                    employeeGARRADEXData)
                                            };
            return garradexMetaDataParameters;
        }
        /// <summary>
        /// The internal constructor allows a different metadata factory to be passed in.
        /// </summary>
        internal GARRADEXPensionCalculator(INHSPensionMetadataFactory garradexPensionDataFactory)
        {
            _garradexPensionDataFactory = garradexPensionDataFactory;
        }

        /// <summary>
        /// Convert provided value into Weekly value as specified by period value
        /// If period is lunar and value is 400 then weekly value will be 100
        /// </summary>
        /// <param name="value"></param>
        /// <param name="period"></param>
        /// <param name="payFactor"></param>
        /// <returns>Always >= 0</returns>
        public double ConvertToWeekly(double value, EmployeePaymentPeriod period, double payFactor)
        {
            // Weekly and every period not named below return the value unchanged.
            switch (period)
            {
                case EmployeePaymentPeriod.Fortnightly:
                    // A fortnightly value of 200 gives 100 a week.
                    return value / 2.0;
                case EmployeePaymentPeriod.FourWeekly:
                    return value / 4.0;
                // Monthly goes through the yearly figure and divides by payFactor, which therefore
                // acts as weeks per year: 400 a month with factor 52 gives 4800 / 52 ≈ 92.31.
                case EmployeePaymentPeriod.Monthly:
                    {
                        if (payFactor > 0.001)
                        {
                            return ConvertToYearly(value, period, payFactor) / payFactor;
                        }
                        // A pay factor of 0.001 or less returns 0 instead of dividing by it.
                        return 0.0;
                    }
                default:
                    return value;
            }
        }

        /// <summary>
        /// Convert provided value to yearly value -- if period is monthly and value is 400 then yearly value will be 4800
        /// </summary>
        /// <param name="value"></param>
        /// <param name="period"></param>
        /// <param name="payFactor"></param>
        /// <returns></returns>
        public double ConvertToYearly(double value, EmployeePaymentPeriod period, double payFactor)
        {
            // Periods not listed, such as Annually, fall through and return the value unchanged.
            switch (period)
            {
                case EmployeePaymentPeriod.Weekly:
                case EmployeePaymentPeriod.Fortnightly:
                case EmployeePaymentPeriod.FourWeekly:
                    // Fortnightly example: 200 becomes 100 a week, then 100 × 52 = 5200 with a pay
                    // factor of 52.
                    return (ConvertToWeekly(value, period, payFactor) * payFactor);
                case EmployeePaymentPeriod.Monthly:
                    return value * 12.0;
            }
            return value;
        }
    }
}
