/*
 * Builds the list of pay frequencies a payroll user may work with. It combines four access flags
 * on the user with an annual-access check against the licensing service. GetPeopleHandler and
 * GetEmployeesWithInvalidNiCategoriesHandler treat an empty result as no access.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public static class PayrollPersonHelper
    {
        /// <summary>
        /// currentUser must not be null, since it is read directly; the licensing arguments may be
        /// null. Example: AccessMonthly and AccessFort set plus an annual licence gives [Monthly,
        /// Fortnightly, Annually].
        /// </summary>
        public static List<EmployeePaymentPeriod> GetPayFrequenciesForCurrentUser(IPayrollUser currentUser, ILicencingService licensingService, IAccountInfo accountInfo)
        {
            List<EmployeePaymentPeriod> payFrequencies = new List<EmployeePaymentPeriod>();

            if (currentUser.AccessMonthly)
            {
                payFrequencies.Add(EmployeePaymentPeriod.Monthly);
            }
            if (currentUser.AccessWeekly)
            {
                payFrequencies.Add(EmployeePaymentPeriod.Weekly);
            }
            if (currentUser.AccessFour)
            {
                payFrequencies.Add(EmployeePaymentPeriod.FourWeekly);
            }
            if (currentUser.AccessFort)
            {
                payFrequencies.Add(EmployeePaymentPeriod.Fortnightly);
            }
            // Annually is added last and depends on the licence, not on any user flag.
            if (UserHasAnnualAccess(licensingService, accountInfo))
            {
                payFrequencies.Add(EmployeePaymentPeriod.Annually);
            }

            return payFrequencies;
        }

        public static bool UserHasAnnualAccess(ILicencingService licensingService, IAccountInfo accountInfo)
        {
            // A null service or account info gives false rather than an exception, and in that
            // case HasAnnualAccess is not called.
            return licensingService != null && accountInfo != null && licensingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }
    }
}
