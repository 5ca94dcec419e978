/*
 * Builds the list of pay frequency display names a payroll user may work with, and reads display
 * text for enum values from their Description attribute. Four frequencies follow the user's own
 * access flags, while annual access comes from the licencing service for the account.
 */
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    internal static class Helper
    {
        /// <summary>
        /// Names are added in a fixed order: monthly, weekly, four-weekly, fortnightly, then
        /// annually. A user with only the monthly and fortnightly flags and no annual licence gets
        /// two names.
        /// </summary>
        internal static List<string> GetPayFrequenciesForCurrentUser(IPayrollUser currentUser, IAccountInfo accountInfo, ILicencingService licencingService)
        {
            var frequencyDescriptions = new List<string>();

            if (currentUser.AccessMonthly)
            {
                frequencyDescriptions.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
            }

            if (currentUser.AccessWeekly)
            {
                frequencyDescriptions.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
            }

            if (currentUser.AccessFour)
            {
                frequencyDescriptions.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
            }

            if (currentUser.AccessFort)
            {
                frequencyDescriptions.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
            }

            if (UserHasAnnualAccess(accountInfo, licencingService))
            {
                frequencyDescriptions.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
            }

            return frequencyDescriptions;
        }

        internal static bool UserHasAnnualAccess(IAccountInfo accountInfo, ILicencingService licencingService)
        {
            // Yields false when either the account info or the licencing service is null.
            var result = accountInfo == null ? null : licencingService?.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);

            return (result ?? default(bool));
        }

        internal static string GetDescriptionFromEnumValue(Enum value)
        {
            if (value == null)
            {
                return null;
            }

            // The value must name a defined enum member, because the field is looked up by that
            // name.
            var attribute = value.GetType().GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() as DescriptionAttribute;

            if (attribute == null)
            {
                return value.ToString();
            }

            return attribute.Description;
        }

    }
}
