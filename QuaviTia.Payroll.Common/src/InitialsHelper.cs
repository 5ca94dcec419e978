using System;
using System.Linq;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// The initials the payroll keeps for an employee, made from their forenames.
    /// </summary>
    public static class InitialsHelper
    {
        /// <summary>
        /// The payroll's initials field holds two letters.
        /// </summary>
        private const int MaximumInitials = 2;

        /// <summary>
        /// The first letter of each forename, in capitals and at most two of them: "Mary Ann"
        /// gives "MA" and "Jo" gives "J"; no forenames give an empty text.
        /// </summary>
        public static string GetInitials(string forenames)
        {
            if (string.IsNullOrWhiteSpace(forenames))
            {
                return string.Empty;
            }

            var initials = forenames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => char.ToUpperInvariant(name[0]))
                .Take(MaximumInitials);

            return new string(initials.ToArray());
        }
    }
}
