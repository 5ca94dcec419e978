using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
    /// <summary>
    /// E-mail address checks of the online documents screens: every user of the HR service and
    /// every employee registered for online documents needs an address of their own in a valid
    /// form.
    /// </summary>
    public static class EmailHelper
    {
        private static readonly Regex EmailFormat = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?$", RegexOptions.IgnoreCase);

        public static bool IsValidEmailAddress(string emailAddress)
        {
            return !string.IsNullOrWhiteSpace(emailAddress) && EmailFormat.IsMatch(emailAddress.Trim());
        }

        /// <summary>The addresses of the rows.</summary>
        public static List<string> BuildEmailList(IEnumerable<IEmailWrapper> rows)
        {
            return rows.Select(r => r.EmailAddress).ToList();
        }

        /// <summary>Flags each row whose address appears more than once in the list.</summary>
        public static void FindDuplicateEmailAddresses(List<string> emailAddresses, IEnumerable<IEmailWrapper> rows)
        {
            foreach (var row in rows)
            {
                row.HasDuplicateEmailAddress = !string.IsNullOrWhiteSpace(row.EmailAddress)
                    && emailAddresses.Count(e => SameAddress(e, row.EmailAddress)) > 1;
            }
        }

        /// <summary>
        /// For each of the given employees whose address another registered employee also holds:
        /// the employee, the address and the employees it clashes with.
        /// </summary>
        public static IEnumerable<EmailResolutionInfo> GetEmailResolutionInfos(IEnumerable<ManageEmployeesWrapper> employees, List<int> references)
        {
            var list = employees.ToList();
            foreach (var employee in list.Where(e => references.Contains(e.Reference)))
            {
                var clashing = list.Where(e => e.Reference != employee.Reference && SameAddress(e.EmailAddress, employee.EmailAddress)).ToList();
                if (!clashing.Any())
                {
                    continue;
                }

                yield return new EmailResolutionInfo
                {
                    Reference = employee.Reference,
                    CurrentEmployeeFullName = FullName(employee),
                    ClashingEmployeeFullName = string.Join(", ", clashing.Select(FullName)),
                    ClashingEmployeeReferences = clashing.Select(e => e.Reference).ToList(),
                    DuplicatedEmail = employee.EmailAddress
                };
            }
        }

        private static string FullName(ManageEmployeesWrapper employee)
        {
            return $"{employee.Forename} {employee.Surname}".Trim();
        }

        private static bool SameAddress(string first, string second)
        {
            return !string.IsNullOrWhiteSpace(first) && !string.IsNullOrWhiteSpace(second)
                && string.Equals(first.Trim(), second.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
