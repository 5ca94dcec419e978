using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.API.Session
{
    /// <summary>
    /// The user name and password the payroll program opened the API with.
    /// </summary>
    public class CurrentUserInfo : ICurrentUserInfo
    {
        public CurrentUserInfo(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }

        public string Password { get; }
    }
}
