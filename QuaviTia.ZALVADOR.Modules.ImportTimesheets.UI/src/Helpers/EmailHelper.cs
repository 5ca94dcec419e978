using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ImportTimesheets.UI.Wrappers;

namespace ImportTimesheets.UI.Helpers
{
    /// <summary>
    /// Email address checks of the manage employees screen: every employee using online
    /// timesheets needs an address of their own in a valid form.
    /// </summary>
    public static class EmailHelper
    {
        private static readonly Regex EmailFormat = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The employees' addresses by reference.
        /// </summary>
        public static Dictionary<int, string> BuildEmailList(IEnumerable<TimesheetsEmployeeWrapper> employees)
        {
            var emailAddresses = new Dictionary<int, string>();
            foreach (var employee in employees)
            {
                emailAddresses[employee.Reference] = employee.EmailAddress;
            }
            return emailAddresses;
        }

        /// <summary>
        /// Flags each employee using online timesheets whose address another employee's entry in
        /// the list also holds; an employee of the given ones not using online timesheets clashes
        /// with nobody.
        /// </summary>
        public static void FindDuplicateEmailAddresses(Dictionary<int, string> emailAddresses, IEnumerable<TimesheetsEmployeeWrapper> employees)
        {
            var list = employees.ToList();
            var notUsing = new HashSet<int>(list.Where(e => !e.UseOnlineTimesheets).Select(e => e.Reference));
            foreach (var employee in list)
            {
                var address = AddressOf(emailAddresses, employee);
                employee.HasDuplicateEmailAddress = employee.UseOnlineTimesheets
                    && !string.IsNullOrWhiteSpace(address)
                    && emailAddresses.Any(e => e.Key != employee.Reference && !notUsing.Contains(e.Key)
                                               && !string.IsNullOrWhiteSpace(e.Value)
                                               && string.Equals(e.Value.Trim(), address.Trim(), StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Flags each employee using online timesheets whose address in the list is blank or not in
        /// a valid form.
        /// </summary>
        public static void FindInvalidEmailAddresses(Dictionary<int, string> emailAddresses, IEnumerable<TimesheetsEmployeeWrapper> employees)
        {
            foreach (var employee in employees)
            {
                var address = AddressOf(emailAddresses, employee);
                employee.HasInvalidEmailAddress = employee.UseOnlineTimesheets
                    && (string.IsNullOrWhiteSpace(address) || !EmailFormat.IsMatch(address.Trim()));
            }
        }

        private static string AddressOf(Dictionary<int, string> emailAddresses, TimesheetsEmployeeWrapper employee)
        {
            return emailAddresses.TryGetValue(employee.Reference, out var address) ? address : employee.EmailAddress;
        }
    }
}
