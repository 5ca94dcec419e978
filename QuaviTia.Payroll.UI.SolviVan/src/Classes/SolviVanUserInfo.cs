/*
 * Holds the email, first and last name read from sign-in claims; any value not found stays null.
 */
using System.Security.Claims;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.SolviVan.Classes
{
    class SolviVanUserInfo : ISolviVanUserInfo
    {
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
