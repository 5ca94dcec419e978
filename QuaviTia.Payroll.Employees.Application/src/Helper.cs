/*
 * Shared helpers for the handlers. One builds the list of pay frequency descriptions a user may
 * access; the other turns enum values into their Description attribute text. The frequency list is
 * compared against descriptions of employment frequencies, so both sides must be produced by
 * GetDescriptionFromEnumValue to match.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace QuaviTia.Payroll.Employees.Application
{
    internal static class Helper
    {
        /// <summary>
        /// Adds one description for each access flag set on the user, in the order Monthly, Weekly,
        /// FourWeekly, Fortnightly, then Annually when licensed. The list may be empty, and the
        /// shown callers append Unknown to it.
        /// </summary>
        internal static List<string> GetPayFrequenciesForCurrentUser(IPayrollUser currentUser, IAccountInfo accountInfo, ILicencingService licencingService)
        {
            var payFrequencies = new List<string>();

            if (currentUser.AccessMonthly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
            }

            if (currentUser.AccessWeekly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
            }

            if (currentUser.AccessFour)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
            }

            if (currentUser.AccessFort)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
            }

            if (UserHasAnnualAccess(accountInfo, licencingService))
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
            }

            return payFrequencies;
        }

        internal static bool UserHasAnnualAccess(IAccountInfo accountInfo, ILicencingService licencingService)
        {
            // Short-circuits to false when either dependency is null, so the licensing call is
            // made only when both are present.
            return licencingService != null && accountInfo != null && licencingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }

        /// <summary>
        /// Returns the field's Description text, or the enum member name when the field has no such
        /// attribute. A null value gives null.
        /// </summary>
        internal static string GetDescriptionFromEnumValue(Enum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() is DescriptionAttribute attribute ? attribute.Description : value.ToString();
        }
    }
}
