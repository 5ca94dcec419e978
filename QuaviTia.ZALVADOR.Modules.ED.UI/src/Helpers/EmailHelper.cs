using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ED.UI.Wrappers;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Email address checks shared by the screens: every employee receiving online reports needs
    /// an address of their own in a valid form, and so does every user of the online service.
    /// </summary>
    public static class EmailHelper
    {
        private const string DuplicateText = "Email address must be unique.";
        private const string BlankText = "Email address must not be blank.";
        private const string InvalidText = "Email address is not a valid email address";

        private static readonly Regex EmailFormat = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?$", RegexOptions.IgnoreCase);

        public static bool IsValidEmailAddress(string emailAddress)
        {
            return !string.IsNullOrWhiteSpace(emailAddress) && EmailFormat.IsMatch(emailAddress.Trim());
        }

        /// <summary>
        /// The employees' addresses by reference.
        /// </summary>
        public static Dictionary<int, string> BuildEmailList(IEnumerable<OnlineReportsEmployeeWrapper> employees)
        {
            var emailAddresses = new Dictionary<int, string>();
            foreach (var employee in employees)
            {
                emailAddresses[employee.Reference] = employee.EmailAddress;
            }
            return emailAddresses;
        }

        /// <summary>
        /// Flags each employee receiving online reports whose address another employee's entry in
        /// the list also holds; an employee of the given ones who does not receive online reports
        /// clashes with nobody.
        /// </summary>
        public static void FindDuplicateEmailAddresses(Dictionary<int, string> emailAddresses, IEnumerable<OnlineReportsEmployeeWrapper> employees)
        {
            var list = employees.ToList();
            var notReceiving = new HashSet<int>(list.Where(e => !e.ReceiveOnlineReports).Select(e => e.Reference));
            foreach (var employee in list)
            {
                employee.HasDuplicateEmailAddress = employee.ReceiveOnlineReports
                    && !string.IsNullOrWhiteSpace(employee.EmailAddress)
                    && emailAddresses.Any(e => e.Key != employee.Reference && !notReceiving.Contains(e.Key) && SameAddress(e.Value, employee.EmailAddress));
            }
        }

        /// <summary>
        /// Flags each employee receiving online reports whose address is blank or not in a valid
        /// form.
        /// </summary>
        public static void FindInvalidEmailAddresses(IEnumerable<OnlineReportsEmployeeWrapper> employees)
        {
            foreach (var employee in employees)
            {
                employee.HasInvalidEmailAddress = employee.ReceiveOnlineReports && !IsValidEmailAddress(employee.EmailAddress);
            }
        }

        public static IEnumerable<string> GetDuplicateErrorMessages(IEnumerable<OnlineReportsEmployeeWrapper> employees)
        {
            return employees.Where(e => e.HasDuplicateEmailAddress).Select(e => $"{e.FullName}: {DuplicateText}").ToList();
        }

        public static IEnumerable<string> GetInvalidFormatErrorMessages(IEnumerable<OnlineReportsEmployeeWrapper> employees)
        {
            return employees.Where(e => e.HasInvalidEmailAddress)
                            .Select(e => $"{e.FullName}: {(string.IsNullOrWhiteSpace(e.EmailAddress) ? BlankText : InvalidText)}")
                            .ToList();
        }

        /// <summary>
        /// The users' addresses.
        /// </summary>
        public static List<string> BuildEmailList(IEnumerable<OnlineServicesAccessRightsWrapper> users)
        {
            return users.Select(u => u.EmailAddress).ToList();
        }

        /// <summary>
        /// Flags each user whose address appears more than once in the list.
        /// </summary>
        public static void FindDuplicateEmailAddresses(List<string> emailAddresses, IEnumerable<OnlineServicesAccessRightsWrapper> users)
        {
            foreach (var user in users)
            {
                user.HasDuplicateEmailAddress = !string.IsNullOrWhiteSpace(user.EmailAddress)
                    && emailAddresses.Count(e => SameAddress(e, user.EmailAddress)) > 1;
            }
        }

        private static bool SameAddress(string first, string second)
        {
            return !string.IsNullOrWhiteSpace(first) && !string.IsNullOrWhiteSpace(second)
                && string.Equals(first.Trim(), second.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
