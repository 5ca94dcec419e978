/*
 * Carries the result of a token request: a status, message texts, and the token string when one
 * was obtained.
 */
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.SolviVan
{
    public class SolviVanResponse: ISolviVanResponse
    {
        public string MessageTitle { get; set; }
        public string AdditionalInfo { get; set; }
        public SolviVanStatus Status { get; set; }
        public string Token { get; set; }
    }
}
