/*
 * Carries a username and password pair as an ICurrentUserInfo implementation.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class UserInfo : ICurrentUserInfo
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
