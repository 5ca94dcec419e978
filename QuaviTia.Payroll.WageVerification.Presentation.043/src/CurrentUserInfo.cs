/*
 * Username and password holder that configuration JSON deserialises into wherever ICurrentUserInfo
 * is expected.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    public class CurrentUserInfo : ICurrentUserInfo
    {
        #region ICurrentUserInfo Implementation

        public string Username { get; set; }
        public string Password { get; set; }

        #endregion
    }
}
