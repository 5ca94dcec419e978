using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments
{
    /// <summary>
    /// E-mail address checks of the online documents screens: every user of the HR service needs
    /// an address of their own in a valid form.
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

        private static bool SameAddress(string first, string second)
        {
            return !string.IsNullOrWhiteSpace(first) && !string.IsNullOrWhiteSpace(second)
                && string.Equals(first.Trim(), second.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
