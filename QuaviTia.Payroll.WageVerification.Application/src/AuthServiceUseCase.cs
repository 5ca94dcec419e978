/*
 * Base for use cases that call the auth service: the constructor configures the supplied factory
 * and keeps the API wrapper it builds in _api for subclasses.
 */
using Sage.AuthService.Client.Library.Common;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public abstract class AuthServiceUseCase
    {
        protected readonly IApiWrapper _api;

        protected AuthServiceUseCase(ApiWrapperFactory authService)
        {
            authService.SetProductHeader("<product-id>");
            authService.SetProviderHeader(SLS_INTEGRATOR);
            _api = authService.CreateApiWrapper();
        }

        /// <summary>
        /// Leaves _api null.
        /// </summary>
        protected AuthServiceUseCase()
        {
        }

        private const string SLS_INTEGRATOR = "<provider-id>";
    }
}
