/*
 * Adds an authentication token to the landing parameters. The constructor hands the user id, cache
 * flag and API parameters to the base constructor, then rejects a null token.
 */
using System;
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Landing
{
    public class LandingAuthenticatedUIParameters : LandingUIParameters, ILandingAuthenticatedUIParameters
    {
        public string AuthenticationToken { get; }

        public LandingAuthenticatedUIParameters(string authenticationToken, string payrollUserId, bool preserveCache, IApiParameters apiParameters)
            : base(payrollUserId, preserveCache, apiParameters)
        {
            this.AuthenticationToken = authenticationToken ?? throw new ArgumentNullException( nameof(authenticationToken), "Authentication token cannot be null."); ;
        }
    }
}
