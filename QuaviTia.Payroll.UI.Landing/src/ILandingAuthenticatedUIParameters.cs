using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Landing
{
    /// <summary>
    /// The landing screen's parameters once the user has signed in: the sign-in token with the
    /// payroll user, cache choice and API parameters.
    /// </summary>
    public interface ILandingAuthenticatedUIParameters : ILandingUIParameters, IAuthenticatedUIParameters
    {
    }
}
