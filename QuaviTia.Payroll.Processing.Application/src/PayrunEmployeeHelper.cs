using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System;

namespace QuaviTia.Payroll.Processing.Application
{
    /// <summary>
    /// Stateless rules shared by the pay-run handlers to decide which employees a user may see or
    /// process, and whether an employee's last pay leaves a gap before the proposed pay run.
    /// </summary>
    public static class PayRunEmployeeHelper
    {
        /// <summary>
        ///     Checks if the <see cref="IPayrollUser" /> can see employees on the specified sensitivity level
        /// </summary>
        /// <param name="currentUser"></param>
        /// <param name="sensitivity"></param>
        /// <returns></returns>
        public static bool UserCanAccessEmployeeLevel(IPayrollUser currentUser, int? sensitivity)
        {
            // Check the employee is valid
            if (!sensitivity.HasValue)
            {
                // An employee with no sensitivity level is hidden from every user, whatever their
                // clearance.
                return false;
            }

            // If the user can access lower levels then see if the user can see employees on this level or lower
            if (currentUser.AccessLower)
            {
                // With AccessLower, a user on clearance 3 sees levels 0 to 3; without it they see
                // level 3 only.
                return sensitivity <= currentUser.SecurityClearance;
            }

            //Just return if they're the same
            return sensitivity == currentUser.SecurityClearance;
        }

        /// <summary>
        /// Returns false only when the last pay period ended more than one day before the proposed
        /// period starts. It returns true when lastUpdated is null or the periods are adjacent or
        /// overlap. The week-53 rollover also returns true.
        /// </summary>
        public static bool HasBeenPaidInPreviousPeriod(DateTime? lastUpdated,
            DateTime processDate, EmployeePaymentPeriod payFrequency)
        {
            var missedLastPeriod = false; // innocent until proven gu...

            if (lastUpdated != null)
            {
                // What was the last pay day?
                var lastEmployeePayDate = lastUpdated.Value.GetEndOfPayPeriod(payFrequency);

                // What is the start of the range for this pay day?
                var proposedPayRunDate = processDate.GetStartOfPayPeriod(payFrequency);
                // True only when the proposed period starts exactly on the first day of the tax
                // year.
                var proposedPayRunDateIsStartOfNewTaxYear = proposedPayRunDate == DateHelper.GetStartOfTaxYear(proposedPayRunDate);

                // The last pay day plus 1 day must be a number of days greater than the number of days in the pay period selected
                // Exception to the rule is last pay was 31st Dec in week 52 or 53 & new pay is in next tax year where week numbering resumes at week 1.
                if (lastEmployeePayDate < proposedPayRunDate.AddDays(-1))
                {
                    // A gap is excused only when both hold: the last pay was tax week 52 with no
                    // week 53 following, and the new period opens the tax year. Either alone still
                    // counts as a gap.
                    if (!SkippingWeek53(lastUpdated, payFrequency) || !proposedPayRunDateIsStartOfNewTaxYear)
                    {
                        // This flag is negated on return, so setting it here makes the method
                        // return false.
                        missedLastPeriod = true; // you ain't paid mate.
                    }
                }
            }

            return !missedLastPeriod;
        }

        /// <summary>
        /// True only for weekly, fortnightly and four-week pay, when the last period ended in tax
        /// week 52 and advancing one period from lastUpdated does not land in tax week 53. Monthly,
        /// yearly (annual) and a null date always give false.
        /// </summary>
        public static bool SkippingWeek53(DateTime? lastUpdated,
            EmployeePaymentPeriod payFrequency)
        {
            var skippingWeek53 = false;
            if (lastUpdated != null)
            {
                if (payFrequency == EmployeePaymentPeriod.Weekly || payFrequency == EmployeePaymentPeriod.Fortnightly || payFrequency == EmployeePaymentPeriod.FourWeekly)
                {
                    // The week is taken from the end of the period that holds lastUpdated, not
                    // from lastUpdated itself.
                    var lastPayrunTaxWeek = DateHelper.GetTaxWeek(lastUpdated.Value.GetEndOfPayPeriod(payFrequency));
                    if (lastPayrunTaxWeek == 52)
                    {
                        var proposedPayRunTaxWeek = DateHelper.GetTaxWeek(lastUpdated.Value.AdvanceDateByPayPeriod(payFrequency));
						skippingWeek53 = proposedPayRunTaxWeek != 53;
                    }
                }
            }
            return skippingWeek53;
        }

        /// <summary>
        ///     Checks if the <see cref="IPayrollUser" /> can generate pay runs by the specified pay period
        /// </summary>
        /// <param name="currentUser"></param>
        /// <param name="paymentFrequency"></param>
        /// <param name="licensingService"></param>
        /// <param name="accountInfo"></param>
        /// <returns></returns>
        public static bool UserCanAccessEmployeePayPeriod(IPayrollUser currentUser, EmployeePaymentPeriod paymentFrequency, ILicencingService licensingService, IAccountInfo accountInfo)
        {
            // Each frequency maps to its own user right. Any frequency not listed here is denied.
            switch (paymentFrequency)
            {
                case EmployeePaymentPeriod.FourWeekly:
                    return currentUser.AccessFour;

                case EmployeePaymentPeriod.Fortnightly:
                    return currentUser.AccessFort;

                case EmployeePaymentPeriod.Weekly:
                    return currentUser.AccessWeekly;

                case EmployeePaymentPeriod.Monthly:
                    return currentUser.AccessMonthly;

                case EmployeePaymentPeriod.Annually:
                    // Yearly needs both the user right and an annual-pay licence on the account.
                    return currentUser.AccessAnnually && HasAnnualAccess(licensingService, accountInfo);

                default:
                    return false;
            }
        }

        /// <summary>
        /// A missing licensing service or account info denies annual access rather than throwing.
        /// </summary>
        public static bool HasAnnualAccess(ILicencingService licensingService, IAccountInfo accountInfo)
        {
            if (licensingService == null || accountInfo == null)
            {
                return false;
            }

            return licensingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }
    }
}
