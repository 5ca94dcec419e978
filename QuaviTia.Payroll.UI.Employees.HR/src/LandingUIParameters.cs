using System;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Employees.HR
{
    /// <summary>
    /// The parameters of the HR landing screen: the payroll user, whether the import cache is kept
    /// for the next screen, and the API parameters.
    /// </summary>
    public class LandingUIParameters : ILandingUIParameters
    {
        public LandingUIParameters(string payrollUserId, bool preserveCache, IApiParameters apiParameters)
        {
            PayrollUserId = payrollUserId;
            PreserveCache = preserveCache;
            ApiParameters = apiParameters ?? throw new ArgumentNullException(nameof(apiParameters), "API parameters cannot be null.");
        }

        public string PayrollUserId { get; }

        public bool PreserveCache { get; }

        public IApiParameters ApiParameters { get; }

        public virtual IUIParameters CreateCopy()
        {
            return new LandingUIParameters(PayrollUserId, PreserveCache, ApiParameters.Copy());
        }
    }

    /// <summary>
    /// The HR landing screen's parameters once the user has signed in to the online services.
    /// </summary>
    public interface ILandingAuthenticatedUIParameters : ILandingUIParameters, IAuthenticatedUIParameters
    {
    }

    /// <inheritdoc cref="ILandingAuthenticatedUIParameters"/>
    public class LandingAuthenticatedUIParameters : LandingUIParameters, ILandingAuthenticatedUIParameters
    {
        public LandingAuthenticatedUIParameters(string authenticationToken, string payrollUserId, bool preserveCache, IApiParameters apiParameters)
            : base(payrollUserId, preserveCache, apiParameters)
        {
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");
        }

        public string AuthenticationToken { get; }

        public override IUIParameters CreateCopy()
        {
            return new LandingAuthenticatedUIParameters(AuthenticationToken, PayrollUserId, PreserveCache, ApiParameters.Copy());
        }
    }
}
