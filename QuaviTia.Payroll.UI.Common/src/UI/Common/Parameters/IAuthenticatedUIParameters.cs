using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.Parameters
{
    /// <summary>
    /// Used to Pass UIParameters around in the system.  As such it will lock the Mode and Filename
    /// </summary>
    public interface IAuthenticatedUIParameters : IUIParameters
    {
        /// <summary>
        /// Gets the authentication token.
        /// </summary>
        /// <value>The authentication token.</value>
        /// <remarks>
        /// This is stored here so that any function that uses UI Parameters can authenticate against the applications
        /// API and client without having to pass the token around to every function.
        /// </remarks>
        string AuthenticationToken { get; }
    }
}
